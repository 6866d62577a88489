/*
 * Moves the object along six waypoints, using counter as the stage number from 1 to 6. Each Update
 * moves toward the current stage's waypoint. Reaching a waypoint switches on the next hidden
 * soldier object and advances the stage; the third stop also switches on enemycollection. Reaching
 * the last waypoint switches EnemyDestroy off. Start hides all five soldier objects first, so they
 * appear one by one as the flight reaches each stop.
 */
using UnityEngine;
using System;

[Serializable]
public class helimove1 : MonoBehaviour
{	
	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;

	public GameObject sold;
	public GameObject sold1;
	public GameObject sold2;
	public GameObject sold3;
	public GameObject sold4;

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
	public static bool sound11;
	public static bool sound2;
	public bool pass;
	public GameObject enemycollection;
void Start()
	{
		sold.SetActive(false);
		sold1.SetActive(false);
		sold2.SetActive(false);
		sold3.SetActive(false);
		sold4.SetActive(false);
		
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
            print("counter1");
			// The stage advances only when the soldier reference is set, so a missing soldier
			// keeps the object parked at this waypoint.
			if(sold!= null)
			{
				sold.SetActive(true);
				counter = 2;
			}		
		}

		if(counter==2)
		{
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
		}
		// Each arrival check comes after the move for its stage. So a frame that reaches a
		// waypoint also takes the first step toward the next waypoint further down this method.
		if(transform.position == target2.transform.position&&sold1!= null)
		{
			sold1.SetActive(true);
			
			counter = 3;
		}


		if(counter==3)
		{
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target3.position, step);
		
		}

		if(transform.position == target3.transform.position && sold2 != null)
		{
			counter = 4;
			enemycollection.SetActive(true);
			sold2.SetActive(true);
		}

		if(counter==4)
		{
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target4.position, step);
		
		}

		if(transform.position == target4.transform.position && sold3 != null)
		{
			counter = 5;
			sold3.SetActive(true);
		}

		if(counter==5)
		{
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target5.position, step);
		
		}
		if(transform.position == target5.transform.position && sold4 != null)
		{
			counter = 6;
			sold4.SetActive(true);
		}
		
		if(counter==6)
		{
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target6.position, step);
		
		}

		if(transform.position == target6.transform.position)
		{
			// This check stays true on every later frame while the object is parked at the last
			// waypoint.
			EnemyDestroy.SetActive(false);	
		}

	}

	/// <summary>
	/// Sets the same state as reaching the first waypoint, then cancels any further queued calls to
	/// itself.
	/// </summary>
	void delay()
	{
		counter = 2;
		sold.SetActive(true);
		CancelInvoke("delay");
	}
	void delay1()
	{
		counter = 3;
		sold1.SetActive(true);
		CancelInvoke("delay1");
		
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
