/*
 * Moves a guard through up to ten waypoints in order, using counter to pick the stage. Each frame
 * Update runs the stage that matches counter. That stage steps and turns the guard toward its
 * target and raises counter on arrival. Reaching the first, seventh and tenth targets changes
 * which camera and player objects are active. When enemyHealth reaches zero or below, a death
 * branch plays a sound once, sets the Death animation flag, freezes the body and sets counter to
 * 0, so no stage runs again.
 */
using UnityEngine;

[System.Serializable]
public class snipermove1 : MonoBehaviour {
	public Transform target;	//Target For Gard To Route1
	public Transform target2;	//Target For Gard To Route2
	public Transform target3;	//Target For Gard To Route3
	public Transform target4;	//Target For Gard To Route4
	public Transform target5;	//Target For Gard To Route5
	public Transform target6;	//Target For Gard To Route6
	public Transform target7;	//Target For Gard To Route7
	public Transform target8;	//Target For Gard To Route8
	public Transform target9;	//Target For Gard To Route9
	public Transform target10;	//Target For Gard To Route10
	Animator anim;	//Variable For Character Animations
	/// <summary>
	/// Starts at 1. Values 1 to 10 select the waypoint stage in Update, and 0 stops all movement
	/// after death. No stage raises it past 10, so after the last target the tenth stage repeats
	/// every frame.
	/// </summary>
	int counter = 1;	//Counter For Gard To Goto Next
	public Texture gameOver;	//Video Object For Replay
	private Transform _me;	//Variavle For Enemy Object
	/// <summary>
	/// Distance per second that MoveTowards may cover. For example, speed 5 with a 0.02 second
	/// frame gives a 0.1 unit step.
	/// </summary>
	public float speed;	 //Variable For Gard Speed 
	public float tempspeed;	//Temp Speed For gard 
	/// <summary>
	/// Forward speed used for the rigidbody push along the guard's facing. At the default 4 with a
	/// 0.02 second frame, the body is asked to move 0.08 units.
	/// </summary>
	public float localSpeed = 4f;	//Gard Running Speed
	public float attackdis;	//Distance For Attack
	public Transform player;	//Varibale For Main Player
	public Transform playerForDist;	//Varibale For Main Player Distance
	bool DeathSound=true;	//Boolean For Gard Death Sounds
	/// <summary>
	/// Start sets this to 100, overwriting any inspector value. Nothing in this class lowers it, so
	/// the death branch depends on it reaching zero or below.
	/// </summary>
	public int enemyHealth;	//Enemy Health
	public AudioClip Enemy_DieSound;	//Death Sound When Enemy Gets Destroyed,Accessable From Insector
	/// <summary>
	/// Scheduled for destruction 1.5 seconds after the death branch first runs.
	/// </summary>
	public GameObject EnemyDestroy;	// Enemy Destroy Object When He Gets Died
	public static bool fail ;	//Variable For Stopping Enemy When Main Player Caught
	/// <summary>
	/// cam, cam1, main and fps are switched at route milestones. At the first target cam1 turns on
	/// and main turns off. At the seventh, cam turns on and cam1 turns off. At the tenth, fps turns
	/// on and the rest turn off.
	/// </summary>
	public GameObject cam;	// Zoom Gameobject 1
	public GameObject cam1;	// Zoom Gameobject 2
	public GameObject fps;	// Fps Player
	public GameObject main;	// Main Player
	/// <summary>
	/// sniperp and sniperp1 decide whether the fps view is enabled at the tenth target, and both
	/// are destroyed one second after the guard arrives there.
	/// </summary>
	public GameObject sniperp;
	public GameObject sniperp1;
	/// <summary>
	/// Enabled together with fps at the end of the route.
	/// </summary>
	public GameObject weaponcamera;
	
	
	
	
	
	/// <summary>
	/// Hides both zoom objects and the fps object so the route starts without them, resets health,
	/// and caches the Animator that every stage writes to. _me is private and nothing assigns it
	/// before this, so it always ends up as this object's own transform.
	/// </summary>
	void Start()
	{
		cam.SetActive (false);
		cam1.SetActive (false);
		fps.SetActive (false);
		enemyHealth = 100;
		anim = GetComponent<Animator>();
		//If The Gard Object Dosent Have A me Object, Gard Finds Itself 
		//Gards me object
		if (!_me)
		_me = transform;
	}
	
	/// <summary>
	/// Runs the stage chosen by counter, then the death checks. The stages are separate ifs in
	/// ascending order, so arriving at one target lets the next stage start in the same frame.
	/// Control never returns to an earlier stage.
	/// </summary>
	void Update () 
	{
	
		// Stage 1 sets the pattern the other nine repeat with their own target: step toward it,
		// make Move the only true locomotion flag, turn, push forward, and advance on arrival.
		if (counter == 1)
		{
			float step1 = speed * Time.deltaTime;
			// MoveTowards never overshoots. Once the remaining distance is at most step, it
			// returns the target position itself, which is what lets the arrival check below
			// succeed.
			transform.position = Vector3.MoveTowards (transform.position, target.position, step1);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);
			// A kinematic body ignores physics forces, so the guard moves only through the
			// position calls in this stage.
			rigidbody.isKinematic = true;
			
			// Slerp covers Time.deltaTime*9 of the remaining turn each frame. At a 0.02 second
			// frame that is 18 percent, so the guard eases round to face the target rather than
			// snapping.
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target.position - _me.position), Time.deltaTime* 9);				
			// Keeps only the yaw, so a target above or below the guard does not tilt it.
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			// Turns the local forward vector (0, 0, localSpeed) into world space, so the push
			// follows the direction the guard now faces.
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			// The rigidbody applies this move during the physics step, on top of the MoveTowards
			// step above.
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				
				// Unity's Vector3 == compares with a small tolerance, so arrival counts once the
				// guard is effectively on the target.
				if(transform.position == target.transform.position)
				{
				
				// Reaching the first target switches to the cam1 zoom view and hides main.
				cam1.SetActive(true);
				main.SetActive(false);
			
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				// Setting 2 here lets the stage 2 block below begin in this same frame.
				counter =2;
				
				}
		}
				
		// Stages 2 to 9 repeat stage 1's movement with their own target. Only stage 7 changes
		// cameras.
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
				counter = 5;
				}
		}
		if (counter == 5)
		{
			float step5 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target5.position, step5);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);					
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target5.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				
				
				if(transform.position == target5.transform.position)
				{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter = 6;
				}
		}
		if (counter == 6)
		{
			float step6 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target6.position, step6);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);	
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target6.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				
				
				if(transform.position == target6.transform.position)
				{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter = 7;
				}
		}	
		if (counter == 7)
		{
			float step7 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target7.position, step7);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);	
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target7.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				
				
				if(transform.position == target7.transform.position)
				{
				
				// At the seventh target the view passes from cam1 to cam.
				cam.SetActive(true);
				cam1.SetActive(false);
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter = 8;
				}
		}	
		if (counter == 8)
		{
			float step8 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target8.position, step8);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);	
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target8.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				
				
				if(transform.position == target8.transform.position)
				{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter = 9;
				}
		}
		if (counter == 9)
		{
			float step9 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target9.position, step9);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);	
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target9.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				
				
				if(transform.position == target9.transform.position)
				{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
				counter = 10;
				}
		}
		// Final stage. On arrival counter is not raised, so this block runs again on every later
		// frame until death sets counter to 0.
		if (counter == 10)
		{
			float step10 = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target10.position, step10);
			anim.SetBool ("Crouch", false);
			anim.SetBool ("Attack", false);
			anim.SetBool ("Idle", false);
			anim.SetBool ("Move", true);
			anim.SetBool ("Walk", false);	
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target10.position - _me.position), Time.deltaTime* 9);				
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			var velocity = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				
				
				if(transform.position == target10.transform.position)
				{
				
				anim.SetBool ("Move", true);		
				anim.SetBool ("Crouch", false);
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", false);
				rigidbody.isKinematic = true;
					// The fps view is enabled while either sniper object still exists. Once both
					// are destroyed, they compare equal to null and these branches are skipped.
					if(sniperp!=null)
					{
					cam.SetActive(false);
					cam1.SetActive(false);
					main.SetActive(false);
					fps.SetActive(true);
					weaponcamera.SetActive(true);
					
					}
					if(sniperp1!=null)
					{
					cam.SetActive(false);
					cam1.SetActive(false);
					main.SetActive(false);
					fps.SetActive(true);
					weaponcamera.SetActive(true);
					}
					// Both sniper objects are removed one second after the guard arrives. Until
					// then the fps switch above repeats each frame.
					Destroy(sniperp,1f);
					Destroy(sniperp1,1f);
				}
		}
		
			// Runs after the stage blocks, whatever counter holds, on every frame that health is
			// zero or below.
			if(enemyHealth<=0)
		{
			// DeathSound turns false after the first pass, so the clip is tried only once even
			// though this branch repeats every frame.
			if(DeathSound==true)
			{
				// Sound plays only when the saved "SoundOn" preference is exactly the string
				// "True". A missing key gives an empty string and stays silent.
				if(PlayerPrefs.GetString ("SoundOn")== "True")
				audio.PlayOneShot(Enemy_DieSound, 20f);
				DeathSound=false;
			}
			// Nothing in this class clears Death, so the freeze block below keeps running on every
			// later frame.
			anim.SetBool ("Death", true);	
				anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Move", false);
				anim.SetBool ("Crouch", false);
			Destroy(EnemyDestroy,1.5f);
		}
		// The freeze reads the Animator flag rather than health, so it applies whenever Death is
		// true.
		if(anim.GetBool ("Death") == true)
		{
			anim.SetBool ("Attack", false);
				anim.SetBool ("Idle", false);
				anim.SetBool ("Move", false);
				anim.SetBool ("Crouch", false);
			// Freezing all positions and rotation keeps the dying guard in place, so physics
			// cannot move it, and counter 0 ends the route.
			rigidbody.constraints = RigidbodyConstraints.FreezePositionX |RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			counter = 0;
			
		}


	
	}

	




}
