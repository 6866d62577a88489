/*
 * Moves one character through five waypoints in turn, holding at the first three until the guards
 * set up there are destroyed, and runs the level's pause menu and finish button. Start hides the
 * stage cameras, spotlights and indicators and resets the static flags. Each frame, Update then
 * either holds the death state or runs the stage stored in counter. A stage walks toward its
 * target and, on arrival, switches cameras, lights and guard scripts. OnGUI reads pass and
 * isGameOver along with static flags of several other classes to decide whether the pause button
 * is drawn.
 */
using System;
using UnityEngine;
using System.Collections;


  
[System.Serializable]
public class Spotter2 : MonoBehaviour
{
 /// <summary>
 /// Waypoints for stages 1 to 5, in that order. A stage counts as reached only on an exact position
 /// match, which MoveTowards produces once the target is within one step.
 /// </summary>
 public  Transform target;
 public  Transform target2;
 public  Transform target3;
 public  Transform target4;
 public  Transform target5;
 /// <summary>
 /// All hidden in Start and switched on at the stop that uses them: spotlight1 at the first, 2 and
 /// 3 at the second, 4 and 5 at the third.
 /// </summary>
 public GameObject spotlight1;
 public GameObject spotlight2;
 public GameObject spotlight3;
 public GameObject spotlight4;
 public GameObject spotlight5;
   private Animator anim;
   /// <summary>
   /// Current stage, 1 to 5, which selects the target Update walks to. It only ever increases, and
   /// stages 1 to 3 advance only after their guards are destroyed.
   /// </summary>
   private int counter = 1;
   public AudioClip startSound; 
   public AudioClip startSound1;
   private Transform _me;
   /// <summary>
   /// Units per second for the MoveTowards step. For example, at speed 3 and 60 fps the body closes
   /// 0.05 units a frame.
   /// </summary>
   public float speed, tempspeed;
   /// <summary>
   /// Used as a forward push through MovePosition on top of the MoveTowards step.
   /// </summary>
   public float localSpeed = 4f;//walking speed
   public float attackdis;
   public Transform player;
   public Transform playerForDist;
   /// <summary>
   /// Lets the death clip play only once, because the death branch in Update repeats on every frame
   /// while enemyHealth stays at or below zero.
   /// </summary>
   private bool DeathSound = true;
   /// <summary>
   /// Static, so one value is shared by every Spotter2 instance, and each Start sets it back to
   /// 100.
   /// </summary>
   static public int enemyHealth;
   public AudioClip Enemy_DieSound;
   public GameObject indi,indi1,indi2,indi2_1,indi3;
   public patrolEnemy enemyL1;
   public patrolEnemy1 enemyL1_1;
   public patrolEnemy enemyLl1;
   public patrolEnemy enemyLl1_1;
   public patrolEnemy1 enemy2;
   public patrolEnemy enemy22;
   public patrolEnemy1 enemy2_1;
   public patrolEnemy enemy22_2;
   public patrolEnemy tower;
   static public bool sound11;
   static public bool sound2;
   static public bool attack;
   /// <summary>
   /// Static, so they are read through the class name. track is set when the first stop clears,
   /// track1 once at the second stop, and attack when enemyLl1 is gone.
   /// </summary>
   static public bool track;
   static public bool track1;
   /// <summary>
   /// Lets track1 be set only once at the second stop. As a public field it starts at the Inspector
   /// value, and a nonzero value there keeps track1 from ever being set.
   /// </summary>
   public int Countertrack;
  public  GameObject cam,cam1,cam2,cam3,cam4;
   public GameObject mission,fps,heli,soldier,stairs,heli1,snipper2,heli2,expo;
   public GameObject EnemyDestroy;
   /// <summary>
   /// Set at once at the first stop, and through delay about 1.5 s after arriving at the second and
   /// third. It is cleared when a stop is cleared and on every pause or resume.
   /// </summary>
   static public bool wait;
   /// <summary>
   /// Set on reaching the last waypoint. It makes OnGUI draw the next-level button.
   /// </summary>
   public bool pass;
   /// <summary>
   /// Read once in Start, so the pause button and dialog keep their layout if the screen size
   /// changes later.
   /// </summary>
   private float SW;
   private float SH;
   /// <summary>
   /// Raised by the pause button or Escape and lowered by Resume. While it is set, OnGUI draws the
   /// pause dialog.
   /// </summary>
   static public bool isPause;
   public GUISkin guiSkin;
   public Texture Paused;
   public AudioClip buttonClick;
   public Texture texPause;
   /// <summary>
   /// Set once enemyHealth reaches zero or less. It keeps the pause button from being drawn.
   /// </summary>
   static public bool isGameOver;
 
 
    // Use this for initialization
   
  
     public void  Start (){
         SW = Screen.width;
         SH = Screen.height;
         wait = false;
         isPause = false;
 		isGameOver = false;
        cam1.SetActive(false);
        cam2.SetActive(false);
        cam3.SetActive(false);
        cam4.SetActive(false);
        mission.SetActive(false);
        track = false;
        track1 = false;
        attack = false;
        snipper2.SetActive(false);
        expo.SetActive(false);

        spotlight1.SetActive(false);
        spotlight2.SetActive(false);
        spotlight3.SetActive(false);
        spotlight4.SetActive(false);
        spotlight5.SetActive(false);
        sound11 = false;
        sound2 = false;
         indi.SetActive(false);
        indi1.SetActive(false);
        indi2.SetActive(false);
        indi2_1.SetActive(false);
        indi3.SetActive(false);
        enemyHealth = 100;
        anim = GetComponent(typeof(Animator)) as Animator;
        // Keeps an _me assigned in the Inspector and falls back to this object's transform
        // otherwise.
        if (!_me)
                _me = transform;
                
         
    }
 
    // Update is called once per frame
    public void Update (){
       
        // Everything in this block repeats every frame while health is at or below zero:
        // isGameOver stays set and Destroy is requested again each time.
        if (enemyHealth <= 0) {

            if (DeathSound){
           	  // The clip plays only when the stored SoundOn string is exactly True. DeathSound is
           	  // cleared either way, so a death heard while muted never plays later.
           	  if(PlayerPrefs.GetString("SoundOn")=="True")
               audio.PlayOneShot(Enemy_DieSound, 20);
                 DeathSound = false;
            }

            anim.SetBool("Death",true);
            anim.SetBool("Attack",false);
            anim.SetBool("Idle",false);
            anim.SetBool("Move",false);
            anim.SetBool("Crouch",false);
            isGameOver = true; 

            Destroy(EnemyDestroy,2.5f);
        }
        // Nothing in this class clears Death. Once it is on, the body stays frozen and the stage
        // code in the else branch no longer runs.
        if(anim.GetBool("Death")){
            anim.SetBool("Attack",false);
            anim.SetBool("Idle",false);
            anim.SetBool("Move",false);
            anim.SetBool("Crouch",false);
            rigidbody.constraints = RigidbodyConstraints.FreezeAll; 
        }

        else{	
        // Each stage turns toward its target with a Slerp at nine times deltaTime. Each stage also
        // moves there directly with MoveTowards, which lands exactly on the point once the
        // distance left is within one step.
        if (counter == 1)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
            anim.SetBool("Crouch", false);
            anim.SetBool("Attack", false);
            anim.SetBool("Idle", false);
            anim.SetBool("Move", true);
            anim.SetBool("Climb", false);
            _me.rotation = Quaternion.Slerp(_me.rotation,
                Quaternion.LookRotation(target.position - _me.position), Time.deltaTime * 9);
            // Keeps only the yaw, so a target higher or lower than the body does not tip it over.
            _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
            var moveDirection = _me.TransformDirection(0f, 0f, localSpeed);
            // Adds a push of localSpeed per second along the facing direction. The physics step
            // applies it, on top of the direct position change above.
            rigidbody.MovePosition(rigidbody.position + moveDirection * Time.deltaTime);
            rigidbody.isKinematic = true;
        }
            // Arrival checks test position only, not counter. When one advances counter, the next
            // stage block below runs in the same frame and moves the body off this point, so the
            // check does not fire again.
            if (transform.position == target.transform.position)
            {
                
                anim.SetBool("Move", false);
                anim.SetBool("Crouch", true);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Climb", false);
               
                // Unity makes a destroyed object compare equal to null. This stop is therefore set
                // up again every frame until enemyL1 is destroyed, and then the next block returns
                // the view to cam and moves to stage 2.
                if (enemyL1 != null)
                {
                    wait = true;
                    cam.SetActive(false);
                    cam1.SetActive(true);
                    spotlight1.SetActive(true);
                    indi.SetActive(true);
                    enemyL1.enabled = true;
                    enemyL1_1.enabled = false;
                }
                if (enemyL1 == null)
                {
                    wait = false;
                    track = true;
                    cam1.SetActive(false);
                    cam.SetActive(true);
                    SniperScript.counter = 0;
                    counter = 2;
                    rigidbody.isKinematic = false;
                }
                rigidbody.isKinematic = true;
            }

            if (counter == 2)
            {
              
                float step = speed * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
                anim.SetBool("Crouch", false);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Move", true);
                anim.SetBool("Climb", false);
                _me.rotation = Quaternion.Slerp(_me.rotation,
                    Quaternion.LookRotation(target2.position - _me.position), Time.deltaTime * 9);
                _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                var moveDirection = _me.TransformDirection(0f, 0f, localSpeed);
                rigidbody.MovePosition(rigidbody.position + moveDirection * Time.deltaTime);
            }
            if (transform.position == target2.transform.position)
            {
                
                anim.SetBool("Move", false);
                anim.SetBool("Crouch", true);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Climb", false);
                // Runs every frame spent here, so delay is queued every frame. The first call to
                // fire sets wait, and its CancelInvoke drops the rest, so wait turns on about 1.5
                // s of scaled time after arrival.
                if (enemyLl1 != null && enemyLl1_1 != null)
                {
                
                    Invoke("delay",1.5f);
                    cam2.SetActive(true);
                    cam.SetActive(false);
              
                    if(Countertrack==0)
                    {
                        track1 = true;
                        Countertrack = 1;
                    }

                    indi1.SetActive(true);
                    indi2.SetActive(true);
                    spotlight2.SetActive(true);
                    spotlight3.SetActive(true);
                    enemyLl1.enabled = true;
                    enemyLl1_1.enabled = true;
                    // The tower guard may be shot before this stop is cleared.
                    if (tower != null) tower.enabled = true;
                }
                // Example: with enemyLl1 destroyed but enemyLl1_1 still present, the block above
                // is skipped, mission shows and attack is set, yet counter stays 2 until
                // enemyLl1_1 is gone too.
                if (enemyLl1 == null)
                {
                   
                    mission.SetActive(true);
                    cam2.SetActive(false);
                    cam.SetActive(true);
                    attack = true;
                }
               
               
                if(enemyLl1==null && enemyLl1_1 == null)
                {
                    wait = false;
                    rigidbody.isKinematic = false;
                    counter = 3;
                    rigidbody.isKinematic = false;
                }
               
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                rigidbody.isKinematic = true;
            }

            if (counter == 3)
            {
                float step = speed * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, target3.position, step);
                anim.SetBool("Crouch", false);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Move", true);
                anim.SetBool("Climb", false);
                _me.rotation = Quaternion.Slerp(_me.rotation,
                Quaternion.LookRotation(target3.position - _me.position), Time.deltaTime * 9);
                _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                var moveDirection = _me.TransformDirection(0f, 0f, localSpeed);
                rigidbody.MovePosition(rigidbody.position + moveDirection * Time.deltaTime);
            }
            if (transform.position == target3.transform.position)
            {
               
                anim.SetBool("Move", false);
                anim.SetBool("Crouch", true);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Climb", false);

                // Either pair alone keeps the stop set up; the body switches only the guards that
                // are still there, so a pair that is partly destroyed does not stop it.
                if ((enemy2 != null && enemy2_1 != null) || (enemy22 != null && enemy22_2 != null))
                {
                   
                    Invoke("delay",1.5f);
                    cam3.SetActive(true);
                    cam.SetActive(false);
                    indi3.SetActive(true);
                    indi2_1.SetActive(true);
                    spotlight4.SetActive(true);
                    spotlight5.SetActive(true);
                    if (enemy22_2 != null) enemy22_2.enabled = true;
                    if (enemy2_1 != null) enemy2_1.enabled = false;
                    if (enemy22 != null) enemy22.enabled = true;
                    if (enemy2 != null) enemy2.enabled = false;
                }
                // Only enemy2 and enemy2_1 decide the advance. Example: with both destroyed and
                // enemy22 still present, the block above first turns cam3 on, then this block
                // turns it off and cam4 on in the same frame, and counter becomes 4.
                if (enemy2 == null && enemy2_1 == null)
                {
                    wait = false;
                    heli.SetActive(true);
                    cam3.SetActive(false);
                    cam4.SetActive(true);
                    fps.SetActive(false);
                    SniperScript.counter = 0;
                    counter = 4;
                    rigidbody.isKinematic = false;
                }
                rigidbody.isKinematic = true;
            }

            if (counter == 4)
            {
                float step = speed * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, target4.position, step);
                anim.SetBool("Crouch", false);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Move", true);
                anim.SetBool("Climb", false);
                _me.rotation = Quaternion.Slerp(_me.rotation,
                  Quaternion.LookRotation(target4.position - _me.position), Time.deltaTime * 9);
                _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                var moveDirection = _me.TransformDirection(0f, 0f, localSpeed);
                rigidbody.MovePosition(rigidbody.position + moveDirection * Time.deltaTime);
            }
            // This waypoint has no guards, so reaching it moves straight on to the climbing stage.
            if (transform.position == target4.transform.position)
            {
                
                anim.SetBool("Move", false);
                anim.SetBool("Crouch", true);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Climb", false);
                counter = 5;

                rigidbody.isKinematic = true;
            }
            // Same movement as the walking stages, with only Climb on in the Animator.
            if (counter == 5)
            {
                float step = speed * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, target5.position, step);
                anim.SetBool("Crouch", false);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Move", false);
                anim.SetBool("Climb", true);
                _me.rotation = Quaternion.Slerp(_me.rotation,
                    Quaternion.LookRotation(target5.position - _me.position), Time.deltaTime * 9);
                _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                var moveDirection = _me.TransformDirection(0f, 0f, localSpeed);
                rigidbody.MovePosition(rigidbody.position + moveDirection * Time.deltaTime);
            }
            // Repeats on every frame spent at the last waypoint, so the object swaps and both
            // PlayerPrefs writes recur until the next-level button loads another scene.
            if (transform.position == target5.transform.position)
            {
                
                anim.SetBool("Move", false);
                anim.SetBool("Crouch", true);
                anim.SetBool("Attack", false);
                anim.SetBool("Idle", false);
                anim.SetBool("Climb", false);
                soldier.SetActive(false);
                stairs.SetActive(false);
                snipper2.SetActive(true);
                heli2.SetActive(false);
                expo.SetActive(true);
                heli1.SetActive(true);
                PlayerPrefs.SetInt("Level3Completed", 1);
                PlayerPrefs.SetString("level3cleared","true");
                rigidbody.isKinematic = true;
                pass = true;
            }

        }
        
    }
    
     /// <summary>
     /// Called through Invoke at the second and third stops. Cancelling by name also drops every
     /// other queued delay, so one batch of calls sets wait only once.
     /// </summary>
     public  void delay()
    {
        
        wait = true;
        CancelInvoke("delay");
    }
     /// <summary>
     /// Unity may call this several times per frame. The dialog and the finish button are drawn
     /// first, then the pause button unless any of the listed flags shows the level won or lost.
     /// </summary>
     public  void OnGUI() {
         GUI.skin = guiSkin;
         GUI.depth = 0;
         if (isPause)
                 DrawPauseDialog();


         if (pass)
         {
          
             // A fixed pixel rectangle that SW and SH do not scale. It loads the scene at build
             // index 5.
             if (GUI.Button(new Rect(80, 80, 500, 500), "Move to NextLevel"))
              Application.LoadLevel(5);
         }
         if (!Spotter.pass && !Spotter1.pass && !snipermove2.pass && !enemylength.pass && !Spotter12.pass && 
					!Spotter.isGameOver && !patrolEnemy2.fail && !Spotter1.isGameOver && !isGameOver && !Spotter12.isGameOver){
					    // Example: at 1920 by 1080 the button sits at x 1728 and y 10.8, with
					    // sides of about 116.6 pixels. Setting timeScale to 0 also stalls the
					    // queued delay calls, and volume 0 mutes all audio.
					    if (GUI.Button(new Rect(SW*0.9f, SH*0.01f, SH*0.108f, SH*0.108f), texPause, guiSkin.customStyles[0]) || Input.GetKeyDown(KeyCode.Escape)){
					        isPause = true;
							if(wait)
								wait =false;
					        Time.timeScale = 0;
					        AudioListener.volume = 0;
					    }
				}
     }
 
	 /// <summary>
	 /// The three buttons have empty text and differ only by custom styles 12, 13 and 14. The one
	 /// at 0.58 of the height loads scene 0, the one at 0.3 resumes, and the one at 0.44 reloads
	 /// the current scene. Each restores timeScale and volume, because both global settings would
	 /// outlast a scene load.
	 /// </summary>
	 public void DrawPauseDialog() {
		// Changes the skin style that the pause button also uses. The size follows the live screen
		// width, not SW.
		guiSkin.customStyles[0].fontSize = Screen.width/10;
	    GUI.DrawTexture(new Rect(SW*0.25f, SH*0.1f, SW*0.5f, SH*0.8f), Paused);
		if (GUI.Button(new Rect(SW*0.33f, SH*0.58f, SW*0.32f, SH*0.1f), "",guiSkin.customStyles[12])) {
	 				 		Application.LoadLevel(0);
							AudioListener.volume = 1;
							Time.timeScale = 1; 
							StartCoroutine(Load());
							
	    }
		if (GUI.Button(new Rect(SW*0.33f, SH*0.3f, SW*0.32f, SH*0.1f), "",guiSkin.customStyles[13])) {
           	isPause = false;
			if(wait)
				wait =false;
			Time.timeScale = 1;
			AudioListener.volume = 1f; 
	    }
		if (GUI.Button(new Rect(SW*0.33f, SH*0.44f, SW*0.32f, SH*0.1f), "",guiSkin.customStyles[14])) {
            	Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1; 
				AudioListener.volume = 1f; 
				StartCoroutine(Load());
	    }
	}
	 /// <summary>
	 /// Shows the large handheld activity indicator while the scene requested just before loads.
	 /// </summary>
	 public  IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
}
