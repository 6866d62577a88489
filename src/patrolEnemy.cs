/*
 * Drives one enemy that walks back and forth between two points, attacks the object tagged "Eny"
 * while SniperScript.counter is 1, and dies either from its own health or from shared death flags.
 * Each frame, Update runs the death checks, then the patrol step chosen by counter, then the
 * health check, and finally chooses between freezing a dead body and attacking. Attack schedules
 * delayed calls by name through Invoke, so delay, BulletFire and ZombieHitPlayer run later and
 * share the bulletArmed and isZombieHit flags with it.
 */
using UnityEngine;

public class patrolEnemy : MonoBehaviour {
	
	
	
	private LineRenderer lineRenderer;
	private float dist;
	public float lineDrawSpeed = 6f;
	
	public GameObject bullet;
	
	public GameObject bulletPosition;
	
	public GameObject flame;
	
	
	public Transform zombieForDist;
	
	public int bulletSpeed;
	
	public int zombieActivationDistance=30;
	
	public static bool isZombieHitPlayer;
	
	public static bool isEnemyHitDown;
	
	private bool isZombieHit;
	
	private bool isZombieRun;
	
	public Transform destPoint;
	
	public Transform flamePos;
	
	private bool takeCover=true;
	
	public Transform raypos;
	/// <summary>
	/// Set on each Attack call and cleared by delay once it fires a bullet.
	/// </summary>
	private bool bulletArmed;
	
	public float attackDist = 5;
	
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;

private Animator anim;

/// <summary>
/// This enemy's patrol state; its Start sets it to 1.
/// </summary>
public int counter;
	public Texture gameOver;

 private Transform _me;
 public float speed;
 public float tempspeed;
 public float localSpeed = 4.0f;
 public float attackdis;
 public Transform player;
 public Transform playerForDist;
 private bool DeathSound = true;
 
 public int enemyHealth;
 
 public AudioClip Enemy_DieSound;
 public GameObject EnemyDestroy;
 
 public static bool fail;
 public Transform target;
 public Transform target2;
 /// <summary>
 /// Whichever of the three shared death checks runs first sets this to 1, so together they count a
 /// kill at most once for this enemy.
 /// </summary>
 public int count = 0;
 private float damage = 0.5f;
 
 void Start () 
 {
 	fail=false;
 	counter=1;
	
	 enemyHealth = 100;
	 // Attack turns toward and raycasts at this transform, the first object found with tag "Eny".
	 player = GameObject.FindWithTag ("Eny").transform;    
	 playerForDist = GameObject.FindWithTag ("Eny").transform; 
	
	 anim = GetComponent(typeof(Animator)) as Animator;

 	 if( !_me ) { _me = transform; }
 }
 
 void Update () 
{
			
 // The three checks differ in which enemylength class's enemycount must equal 1. The first two
 // play the death sound while DeathSound is set; the third never plays it.
 if (ActionCamBullet.dead && enemylength1.enemycount == 1 && count == 0)
{
	 if(DeathSound)
       {
		 	kills.countt=kills.countt+1;
        	PlayerPrefs.SetInt("kills",1);
            audio.PlayOneShot(Enemy_DieSound, 20);
        }

        anim.SetBool("Death", true);
        anim.SetBool("Attack", false);
        anim.SetBool("Idle", false);
        anim.SetBool("Move",false);
        anim.SetBool("Crouch", false);
        anim.SetBool("Walk", false);
        
        Destroy(EnemyDestroy, 1.5f);
		count = 1;
}

if (ActionCamBullet.dead && enemylength3.enemycount == 1 && count == 0)
{
	 if(DeathSound)
       {
		 	kills.countt=kills.countt+1;
        	PlayerPrefs.SetInt("kills",1);
            audio.PlayOneShot(Enemy_DieSound, 20);
        }
        anim.SetBool("Death", true);
        anim.SetBool("Attack", false);
        anim.SetBool("Idle", false);
        anim.SetBool("Move",false);
        anim.SetBool("Crouch", false);
        anim.SetBool("Walk", false);
        
        Destroy(EnemyDestroy, 1.5f);
		count = 1;
}


if (ActionCamBullet.dead && enemylength2.enemycount == 1 && count == 0)
{
	 
        anim.SetBool("Death", true);
        kills.countt=kills.countt+1;
        	PlayerPrefs.SetInt("kills",1);
        anim.SetBool("Attack", false);
        anim.SetBool("Idle", false);
        anim.SetBool("Move",false);
        anim.SetBool("Crouch", false);
        anim.SetBool("Walk", false);
    
        
        Destroy(EnemyDestroy, 1.5f);
		count = 1;
}
	
	
	if(counter == 1)
	{
	
		// In patrol state 1, MoveTowards advances at most speed*deltaTime toward target (speed 3
		// at 60 fps gives 0.05 units per frame) and lands exactly on the target once it is closer
		// than one step.
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target.position, step); 

		anim.SetBool("Crouch", false);
     	anim.SetBool("Attack", false);
        anim.SetBool("Idle", false);
        anim.SetBool("Move",false);
        anim.SetBool("Walk", true);
        
        
        rigidbody.isKinematic = true;
        
		 // Turns toward the target by a factor of deltaTime*9 per frame, then keeps only the yaw
		 // so the body stays upright; the body is also pushed forward by localSpeed through
		 // MovePosition.
		 _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target.position - _me.position), Time.deltaTime * 9);
		 _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
		Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
		rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
	
	// Unity's Vector3 equality allows a tiny tolerance; on arrival the state switches to 3,
	// heading for target2.
	if(transform.position == target.transform.position)
	{
		anim.SetBool("Move",false);
		anim.SetBool("Crouch", false);
     	anim.SetBool("Attack", false);
        anim.SetBool("Idle", false);
        anim.SetBool("Walk", true);
        
        
        rigidbody.isKinematic = true;
        
        
        
        
        
	
	counter = 3;
	}

	}
	
	if(counter == 3)
	{
		
		
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
		
		anim.SetBool("Crouch", false);
     	anim.SetBool("Attack", false);
        anim.SetBool("Idle", false);
        anim.SetBool("Move",false);
        anim.SetBool("Walk", true);
        
        
         _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target2.position - _me.position), Time.deltaTime * 9);
		 _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
		Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
		rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
		
		
	// Arriving at target2 sets Idle and returns to state 1, so the enemy shuttles between the two
	// points for as long as counter is 1 or 3.
	if(transform.position == target2.transform.position)
	{
		anim.SetBool("Move",false);
	    anim.SetBool("Crouch", false);
     	anim.SetBool("Attack", false);
     	anim.SetBool("Idle", true);
        anim.SetBool("Walk", false);
        
        
        rigidbody.isKinematic = true;
       counter=1;
	}

	}
	// Clearing DeathSound makes the kill count, the kills key and the sound run once, while the
	// animation flags and Destroy are reapplied every frame.
	if(enemyHealth<=0)
	{
		if(DeathSound)
       {
		 	kills.countt=kills.countt+1;
        	PlayerPrefs.SetInt("kills",1);
            audio.PlayOneShot(Enemy_DieSound, 20);
            DeathSound = false;
        }

        anim.SetBool("Death", true);
        anim.SetBool("Attack", false);
        anim.SetBool("Idle", false);
        anim.SetBool("Move",false);
        anim.SetBool("Crouch", false);
        anim.SetBool("Walk", false);
        
        Destroy(EnemyDestroy, 1.5f);
		
		
		}
		// Once Death is set, every other animation flag is forced off, the body is frozen and the
		// patrol stops. This takes precedence over attacking.
		if (anim.GetBool("Death"))
		{
			anim.SetBool("Attack", false);
     	    anim.SetBool("Idle", false);
            anim.SetBool("Move", false);
        	anim.SetBool("Crouch", false);
            anim.SetBool("Walk", false);
		 rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		 counter=0;
		}
		else if (SniperScript.counter == 1)
		{
		counter=0;
			anim.SetBool("Crouch", false);
     		anim.SetBool("Attack", false);
     		anim.SetBool("Idle", false);
            anim.SetBool("Move", false);
            anim.SetBool("Walk", false);
     		// Apart from the two patrol arrivals, only Start sets counter to a moving state, so
     		// patrol does not resume once this branch has set counter to 0.
     		Attack();
	}
	
}

void takeCoverAnimation()
{


 anim.SetBool("Crouch", true);
anim.SetBool("Attack", false);
anim.SetBool("Move",false);
	}
	
	void takeCoverTrue()
{


 takeCover=true;
 

	}
	
	void takeCoverFalse()
{


 takeCover=false;
 

	}
	

	void Attack()
	{
		_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
		 _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
		
	 
	
	isZombieRun = false;
	
	anim.SetBool("Attack",true);
	anim.SetBool("Crouch", false);

		anim.SetBool("Move", false);
     	anim.SetBool("Walk", false);
     	
			if(anim.GetBool("Attack"))
			{
			
				
				// Attack runs every frame while the sniper condition holds. bulletArmed lets a
				// pending delay call fire only one bullet per time it is armed.
				Invoke("Spark",0.09f);
				bulletArmed=true;
			
			Invoke("delay",0.8f);
			
			
			
			// The ray starts at raypos, but its direction runs from this object's position to the
			// player, so it travels parallel to that line rather than from raypos to the player.
			Vector3 fwd = (player.transform.position - transform.position);
        	Vector3 raypos1 = raypos.transform.position;
        	RaycastHit hit;
       		int randomval=Random.Range(0,5);
      		 
        
        // The raycast has no length limit; if its first hit is on anything not tagged "Eny" or
        // "MainCamera", no damage is dealt.
        if(Physics.Raycast(raypos1, fwd, out hit))
        {
        	
      
           
            if(hit.collider.tag == "Eny"  || hit.collider.tag == "MainCamera" )
            {
            	Debug.Log("hit");
                
                
                // isZombieHit limits the damage and the attack sound to once per 0.5 s.
                if (!isZombieHit)
                {
                	// On level 6 each such hit also takes 10 from Spotter12 health.
                	if(Application.loadedLevel == 6)
                	Spotter12.playerHealth-=10;
					Spotter1.playerHealth -=3;

                    isZombieHit = true;
                    Invoke("ZombieHitPlayer", 0.5f);

                }
            }
        
        	// wallPoint and reflectDir feed only the debug drawing below: red shows the shot and
        	// green its mirror direction off the hit surface.
        	var wallPoint = hit.point - transform.position;
        	var reflectDir = Vector3.Reflect(wallPoint, hit.normal);

   			 // Visualize the ray.
   			 
        	Debug.DrawLine(raypos1, hit.point, Color.red);
        	Debug.DrawRay(hit.point, reflectDir, Color.green);
        
        }
        
		}
 
	}
	
	 void delay()
       {
        	if(bulletArmed)
        	{
        		BulletFire();
        		bulletArmed=false;
        	}
        	
        	// Attack queues a delay call on every frame. The first one to run fires a bullet, and
        	// CancelInvoke drops the rest, so with steady attacking a bullet goes out about every
        	// 0.8 s.
        	CancelInvoke("delay");
        	}
    
    void BulletFire()
    {
        GameObject clone = Instantiate(bullet, bulletPosition.transform.position, bulletPosition.transform.rotation) as GameObject;

        // Set velocity
        Vector3 theDir = GameObject.FindWithTag("Eny").transform.position - clone.transform.position;
        // theDir is not normalized, so the force grows with distance: a target 10 units away with
        // bulletSpeed 50 gets a force of magnitude 500.
        clone.rigidbody.AddForce(theDir * bulletSpeed);
         // Each bullet is removed 2 s after spawning, whether or not it hit anything.
         Destroy (clone.gameObject, 2);
    }
    

    void ZombieHitPlayer()
    {
    	
    	 int soundToPlay;
        // The integer Random.Range excludes its upper bound, so soundToPlay is 0 or 1 and each
        // clip is equally likely.
        soundToPlay = Random.Range(0, 2);

        if (soundToPlay == 0)
        {
            audio.PlayOneShot(zombieAttack1, 2);
        }
        else
        {
            audio.PlayOneShot(zombieAttack2, 2);
        }

       

        // Clearing the flag lets the next raycast hit in Attack deal damage again, 0.5 s after the
        // last one.
        isZombieHit =false;
    	
       
    }
    
    
    void ReloadAnimStop()
    {
      
        
        	isEnemyHitDown = false;
       
    }
    
    
    void OnGUI()
    {
		}
}
