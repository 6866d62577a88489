/*
 * Moves the object through three waypoints, using counter as the stage. It waits ten seconds at
 * the first waypoint, then moves to the second and on to the third, where it destroys its own
 * GameObject. It shows or hides no other objects and draws no GUI.
 */
using UnityEngine;
using System;

[Serializable]
public class helimove3 : MonoBehaviour 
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
				// This is queued again on every frame at the first waypoint; the first call to run
				// sets the stage and cancels the rest.
				Invoke("delay",10); 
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
				// Destroying the GameObject ends these Update calls, so there is no later stage.
				Destroy(this.gameObject); 
			}
			
			
		}
		
		void delay()
		{
			counter = 2;
			
			CancelInvoke("delay");
		}
		
		
	void OnGUI ()
	{
		
	}
		
	}
