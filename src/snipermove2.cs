using UnityEngine;

[System.Serializable]
public class snipermove2 : MonoBehaviour {
	
	/// <summary>
	/// pass is static, so every snipermove2 shares it. Each Start resets it to false, so a
	/// later-spawned guard clears a pass already set.
	/// </summary>
	public static bool pass;
	public Transform target;	//Target For Gard To Route1
	public Transform target2;	//Target For Gard To Route2
	public Transform target3;	//Target For Gard To Route3
	public Transform target4;	//Target For Gard To Route4
	Animator anim;	//Variable For Character Animations
	int counter = 1;	//Counter For Gard To Goto Next
	public Texture gameOver;	//Video Object For Replay
	private Transform _me;	//Variavle For Enemy Object
	public float speed;	 //Variable For Gard Speed 
	public float tempspeed;	//Temp Speed For gard 
	public float localSpeed = 4f;	//Gard Running Speed
	public float attackdis;	//Distance For Attack
	public Transform player;	//Varibale For Main Player
	public Transform playerForDist;	//Varibale For Main Player Distance
	bool DeathSound = true;	//Boolean For Gard Death Sounds
	public int enemyHealth;	//Enemy Health
	public AudioClip Enemy_DieSound;	//Death Sound When Enemy Gets Destroyed,Accessable From Insector
	public GameObject EnemyDestroy;	// Enemy Destroy Object When He Gets Died
	public static bool fail ;	//Variable For Stopping Enemy When Main Player Caught
	
	void Start()
	{
		pass=false;
		enemyHealth = 100;
	    anim = GetComponent<Animator>();
		//If The Gard Object Dosent Have A me Object, Gard Finds Itself 
		//Gards me object
		if (!_me)
		_me = transform;
	}
	
	void Update () {
		
		// Stages are sequential ifs, so reaching a target runs the next stage in the same frame.
		if (counter == 1)
		{
			float step1 = speed * Time.deltaTime;
			// MoveTowards snaps onto the target once within speed*deltaTime. The exact ==
			// comparison below depends on this.
			transform.position = Vector3.MoveTowards (transform.position, target.position, step1);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);
			rigidbody.isKinematic = true;
			
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target.position - _me.position), Time.deltaTime* 9);				
			// Keep only the yaw so the guard does not tilt toward targets at a different height.
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			// This adds localSpeed units per second forward on top of the MoveTowards step.
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
			
			
			if(transform.position == target.transform.position)
			{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter =2;
				
			}
		}
		
		if (counter == 2)
		{
			float step2 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target2.position, step2);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);	

			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target2.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
			
			
			if(transform.position == target2.transform.position)
			{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter = 3;
				
			}
		}
		if (counter == 3)
		{
			float step3 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target3.position, step3);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target3.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
			
			
			if(transform.position == target3.transform.position)
			{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter = 4;
				// pass is set only when the third waypoint is reached, not at the end of the
				// route.
				pass=true;
			}
		}
		
		if (counter == 4)
		{
			float step4 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target4.position, step4);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target4.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
			
			
			if(transform.position == target4.transform.position)
			{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				// counter 5 has no stage, so the guard stops moving after the fourth waypoint.
				counter = 5;
			}
		}
		if(enemyHealth<=0)
		{
			// Play the clip once, and only if the "SoundOn" preference reads exactly "True".
			if(DeathSound==true)
			{
				if(PlayerPrefs.GetString ("SoundOn")== "True")
					audio.PlayOneShot(Enemy_DieSound, 20f);
				DeathSound=false;
			}
			anim.SetBool ("Death", true);	
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", false);
			anim.SetBool ("Crouch", false);
			// Repeats every frame while dead. The object goes about 1.5 seconds after the first
			// call.
			Destroy(EnemyDestroy,1.5f);
		}
		if(anim.GetBool ("Death") == true)
		{
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", false);
			anim.SetBool ("Crouch", false);
			// Freeze the body and end the route so the dying guard stays in place.
			rigidbody.constraints = RigidbodyConstraints.FreezePositionX |RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			counter = 0;
			
		}
	}
}
