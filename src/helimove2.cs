/*
 * Moves the object through three waypoints, using counter as the stage. Reaching the first
 * waypoint shows the enemy object and schedules delay ten seconds later. Delay starts the move to
 * the second waypoint, and reaching that starts the move to the third, where the object stays.
 * OnGUI shows a level-change button while pass is true.
 */
using UnityEngine;
using System;

[Serializable]
public class helimove2 : MonoBehaviour
{

	public Transform target;
	public Transform target2;
	public Transform target3;
	private int counter = 1;
	public AudioClip startSound;
	public AudioClip startSound1;
	private Transform _me;
	public float speed;
	public float tempspeed,localSpeed = 4f;
	public float attackdis;
	public Transform player;
	public Transform playerForDist;
	private bool DeathSound = true;
	public int enemyHealth;
	public AudioClip Enemy_DieSound;
	public GameObject EnemyDestroy;
	public GameObject enemy;
	public static bool sound11;
	public static bool sound2;
	public bool pass;
	void Start()
	{
		enemy.SetActive(false);

		sound11=false;
		sound2 = false;
		
		enemyHealth = 100;
		
		if (!_me) _me = transform;
	}
	void Update()
	{
		if(counter==1 ){
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		}
		if(transform.position == target.transform.position)
		{
			print ("counter1");
			// This runs on every frame spent at the first waypoint, so calls pile up until delay
			// cancels the rest.
			Invoke("delay",10); 
			enemy.SetActive(true);
		}
		
		if(counter==2)
		{
			var step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, target2.position, step);

		}
		if(transform.position == target2.transform.position)
		{
			counter = 3;
		}
		if(counter==3)
		{
			var step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, target3.position, step);
		}
		if(transform.position == target3.transform.position)
		{
		}
		
		
	}
	
	void delay()
	{
		counter = 2;
		
		CancelInvoke("delay");
	}
	
	
	void OnGUI ()
	{

		if(pass){
			if( GUI.Button (new Rect(80,80,500,500), "Move to NextLevel"))
				
			{
				// Loads the scene at build index 1.
				Application.LoadLevel(1);
				
			}
		}
		

	}
	
}
