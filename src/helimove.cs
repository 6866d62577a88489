/*
 * Moves the object through three waypoints, using counter as the stage. At the first waypoint it
 * waits one second, then delay shows the enemy and sniper objects and starts the move to target2.
 * Reaching target2 starts the move to target3, and reaching target3 destroys the object. OnGUI
 * shows a level-change button while pass is true.
 */
using UnityEngine;
using System;

[Serializable]
public class helimove : MonoBehaviour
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
	public GameObject sniper;
	public static bool sound11;
	public static bool sound2;
	public bool pass;
	void Start()
	{
		enemy.SetActive(false);
		sniper.SetActive(false);

		sound11=false;
		sound2 = false;

		enemyHealth = 100;

		if (!_me) _me = transform;
	}
	void Update()
	{
		if(counter==1 ){
		// The step is the distance moved in one frame. For example, speed 10 with a 0.02 s frame
		// moves 0.2 units, and MoveTowards lands exactly on the target once less than that
		// remains.
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		
		}
		if(transform.position == target.transform.position)
		{
			print ("counter1");
			Invoke("delay",1);    
		}

		if(counter==2)
		{
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
		_me.rotation = Quaternion.Slerp( _me.rotation, Quaternion.LookRotation
		        (target2.position - _me.position), Time.deltaTime * 9);
		 _me.eulerAngles = new Vector3(286,266,149);
		
		}
		if(transform.position == target2.transform.position)
		{
			counter = 3;
		}
		if(counter==3)
		{
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target3.position, step);
		
		_me.rotation = Quaternion.Slerp( _me.rotation, Quaternion.LookRotation
		        (target3.position - _me.position), Time.deltaTime * 9);
		
		_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);
		
		}
		if(transform.position == target3.transform.position)
		{
			Destroy(this.gameObject);  
		}
	}

	void delay()
	{
		counter = 2;
		
		enemy.SetActive(true);
		sniper.SetActive(true);
		// Invoke is queued again on every frame spent at the first waypoint, so this drops the
		// extra pending calls.
		CancelInvoke("delay");
	}


	void OnGUI ()
	{
		if(pass){
			if( GUI.Button (new Rect(80,80,500,500), "Move to NextLevel"))

			{
				Application.LoadLevel(1);
				
			}
		}


	}

}
