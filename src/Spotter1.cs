/*
 * Walks a character along a fixed route of seven waypoints. At each stop it switches to that
 * stop's camera, spotlight and indicator and enables a patrol enemy, and it moves on only once
 * that enemy reference reads as null. Start resets the shared static flags and hides every stage
 * object; Update then steps a private stage counter from 1 to 7. Update also plays a one-time
 * death sequence when the static player health drops to zero or below. OnGUI draws a stacked
 * health bar and a pause button, and the pause dialog can resume, reload the scene or load scene
 * 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Spotter1 : MonoBehaviour {

	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;
	public Transform target7;
	public GameObject spotlight1;
	public GameObject spotlight2;
	public GameObject spotlight3;
	public GameObject spotlight4;
	public GameObject spotlight5;
	public GameObject spotlight6;
	private Animator anim;
	/// <summary>
	/// Stage index from 1 to 7; each value picks the waypoint being walked toward, and an enemy
	/// being gone at the current stop moves it to the next value.
	/// </summary>
	private int counter=1;
	public AudioClip startSound;
	public AudioClip startSound1;
	public static bool sound11;
	public static bool sound2;
	private Transform _me;
	public float speed;
	public float tempspeed;
	public float localSpeed=4f;
	public float attackdis;
	public Transform player;
	public Transform playerForDist;
	public Renderer rend;
	public GameObject spline;
	/// <summary>
	/// One-shot latch so the die sound plays on the first frame of death only, although the death
	/// branch itself runs every frame afterwards.
	/// </summary>
	private bool DeathSound=true;
	public int enemyHealth;
	public AudioClip Enemy_DieSound;
	public GameObject indi;
	public GameObject indi1;
	public GameObject indi2;
	/// <summary>
	/// Latch that lets the static sound flag be raised only the first time the final waypoint is
	/// reached, though that branch repeats every frame there.
	/// </summary>
	public int counterspotter;
	public GameObject indi3;
	public GameObject indi4;
	public GameObject indi5;
	public patrolEnemy enemyL1;
	public patrolEnemy1 enemyL1_1;
	public patrolEnemy enemyLl1;
	public patrolEnemy1 enemyLl1_1;
	public patrolEnemy1 enemy2;
	public patrolEnemy enemy22;
	public patrolEnemy1 enemy3;
	public patrolEnemy enemy33;
	public patrolEnemy enemy4;
	public patrolEnemy1 enemy44;
	public patrolEnemy enemy5;
	public patrolEnemy1 enemy55;
	/// <summary>
	/// Set true at the final waypoint; OnGUI offers the pause button only while this and several
	/// other classes' flags are false.
	/// </summary>
	public static bool pass=false;
	public GameObject cam;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject cam5;
	public GameObject cam6;
	public GameObject cam7;
	public GameObject mission;
	public static bool sound=false;
	public GameObject fps;
	public GameObject EnemyDestroy;
	public static bool isGameOver=false;

	
	/// <summary>
	/// Static so other classes can change it; Start sets it to 1000, and OnGUI draws the bar only
	/// for values from 0 to 1000.
	/// </summary>
	public static float playerHealth;
	float btnHealthX,btnHealthY,btnHealthWidth,btnHealthHeight,newBarWidth;
	public Texture clockBG;
	public Texture clockFG;
	float SW,SH;
	float clockBGWidth;
	
	/// <summary>
	/// Starts at 100 and holds the full-health reference; once health drops below 1000, OnGUI
	/// copies playerHealth into it.
	/// </summary>
	public float currentHealth=100,clockFGMaxWidth;
	public bool isPause=false;
	public GUISkin guiSkin;
	public Texture Paused;
	public AudioClip buttonClick;
	public Texture texPause;


	/// <summary>
	/// Statics keep their values across scene loads, so the flags are reset here; otherwise a
	/// reload after a win or loss would start with pass or isGameOver already true.
	/// </summary>
	void Start () {
		SW = Screen.width;
		SH = Screen.height;

		pass = false;
		isGameOver=false;
		sound = false;
		cam1.SetActive (false);
		cam2.SetActive (false);
		cam3.SetActive (false);
		cam4.SetActive (false);
		cam5.SetActive (false);
		cam6.SetActive (false);
		cam7.SetActive (false);
		mission.SetActive (false);
		spotlight1.SetActive (false);
		spotlight2.SetActive (false);
		spotlight3.SetActive (false);
		spotlight4.SetActive (false);
		spotlight5.SetActive (false);
		spotlight6.SetActive (false);
		sound11 = false;
		sound2 = false;
		indi.SetActive (false);
		indi1.SetActive (false);
		indi2.SetActive (false);
		indi3.SetActive (false);
		indi4.SetActive (false);
		indi5.SetActive (false);
		// Every reference disabled here is a patrolEnemy; the patrolEnemy1 partners stay as set
		// until their stop is reached.
		enemy33.enabled=false;
		enemy22.enabled=false;
		enemyL1.enabled=false;
		enemyLl1.enabled=false;
		enemy4.enabled=false;
		enemy5.enabled=false;
		enemyHealth = 500;
		playerHealth=1000;
		currentHealth=100;
		
		// clockFG must be assigned in the inspector, since its width is read here.
		clockFGMaxWidth=clockFG.width;

		anim = GetComponent(typeof(Animator)) as Animator;
		
		if (!_me) _me = transform;

		// Layout scales with the screen; on 1920x1080 the bar width is 637.44 and its height is
		// 46.44 pixels.
		btnHealthWidth = SW * 0.332f;
		btnHealthHeight = SH * 0.043f;
		btnHealthX = SH * 0.13f;
		btnHealthY = SH * 0.048f;



	}//end start
	
	void Update () {
		
		
		// Checked before any movement, so death overrides whichever stage is active in the same
		// frame.
		if(playerHealth<=0)
		{
			if(DeathSound)
			{
				// The sound only plays when the stored "SoundOn" setting is exactly the
				// string "True".
				if(PlayerPrefs.GetString("SoundOn")=="True") audio.PlayOneShot(Enemy_DieSound,20);
				DeathSound=false;
			}
			anim.SetBool("Death",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",false);
			isGameOver=true;
			Destroy(EnemyDestroy,2.5f);



		}
		// Death gates all movement below; this class never clears it, so the route halts and the
		// body is frozen in every axis.
		if(anim.GetBool("Death"))
		{
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",false);
			rigidbody.constraints=RigidbodyConstraints.FreezeAll;
		}
		else
		{
		// MoveTowards moves at most speed times deltaTime per frame and lands exactly on the
		// target when less than that remains. For example, speed 3 at 60 fps gives 0.05 per frame.
		// Landing exactly is what lets the arrival check below succeed.
		if(counter==1)
		{
			
			float step =speed* Time.deltaTime;
			transform.position =Vector3.MoveTowards(transform.position,target.position,step);
			anim.SetBool("Crouch",false);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			anim.SetBool("Move",true);
			
			// Turns toward the waypoint at a rate of deltaTime times 9, and the next line zeroes
			// pitch and roll so only yaw remains.
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target.position - _me.position), Time.deltaTime * 9);
			
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			// Adds forward motion of localSpeed units per second on top of the MoveTowards step,
			// through the rigidbody.
			Vector3 dir = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + dir * Time.deltaTime);
			rigidbody.isKinematic=true;
			
			
			
			
		}
		
		// Unity's Vector3 equality allows a tiny tolerance. This check is not tied to the counter,
		// but once the counter moves on, the character walks away and it stops matching.
		if(transform.position==target.transform.position)
		{
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			
			// Unity's overloaded null test also reports destroyed objects as null. The stop
			// therefore lasts until this enemy's object is destroyed, and the camera and lights
			// are re-enabled every frame until then.
			if(enemyL1!=null)
			{
				
				
				cam1.SetActive (true);
				cam.SetActive (false);
				spotlight1.SetActive (true);
				indi.SetActive (true);
				
				enemyL1.enabled = true;
				enemyL1_1.enabled=false;
			}
			// Leaving a stop restores the main camera, resets SniperScript.counter to 0 and
			// advances the stage.
			if(enemyL1==null)
			{
				cam1.SetActive (false);
				cam.SetActive (true);
				SniperScript.counter=0;
				counter=2;
				rigidbody.isKinematic=false;
				
			}
			
			rigidbody.isKinematic=true;
			
			
		}
		
		if(counter==2)
			
		{
			float step =speed* Time.deltaTime;
			transform.position =Vector3.MoveTowards(transform.position,target2.position,step);
			anim.SetBool("Crouch",false);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			anim.SetBool("Move",true);
			
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target2.position - _me.position), Time.deltaTime * 9);
			
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			Vector3 dir = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + dir * Time.deltaTime);
			
			
			
			
			
		}
		
		if(transform.position==target2.transform.position)
		{
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			
			if(enemyLl1!=null)
			{
				
				
				cam2.SetActive (true);
				cam.SetActive (false);
				indi1.SetActive (true);
				spotlight2.SetActive (true);
				
				
				enemyLl1.enabled=true;
				enemyLl1_1.enabled=false;
				
				
			}
			if(enemyLl1==null)
			{
				
				cam2.SetActive (false);
				cam.SetActive (true);
				SniperScript.counter=0;
				rigidbody.isKinematic=false;
				counter=3;
				rigidbody.isKinematic=false;
				
			}
			
			
			// Applied at the second stop; nothing in this class lifts these constraints later.
			rigidbody.constraints=RigidbodyConstraints.FreezeAll;
			rigidbody.isKinematic=true;
			
		}
		if(counter==3)
			
		{
			float step =speed* Time.deltaTime;
			transform.position =Vector3.MoveTowards(transform.position,target3.position,step);
			anim.SetBool("Crouch",false);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			anim.SetBool("Move",true);
			
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target3.position - _me.position), Time.deltaTime * 9);
			
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			Vector3 dir = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + dir * Time.deltaTime);
			
			
			
			
			
		}

		if(transform.position==target3.transform.position)
		{
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			if(enemy2!=null)
			{
				
				
				cam3.SetActive (true);
				cam.SetActive (false);
				indi2.SetActive (true);
				spotlight3.SetActive (true);
				enemy22.enabled = true;
				enemy2.enabled=false;
			}
			if(enemy2==null)
			{
				
				cam3.SetActive (false);
				cam.SetActive (true);
				SniperScript.counter=0;
				counter=4;
				rigidbody.isKinematic=false;
			}

			rigidbody.isKinematic=true;
			
		}
		if(counter==4)
			
		{
			float step =speed* Time.deltaTime;
			transform.position =Vector3.MoveTowards(transform.position,target4.position,step);
			anim.SetBool("Crouch",false);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			anim.SetBool("Move",true);
			
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target4.position - _me.position), Time.deltaTime * 9);
			
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			Vector3 dir = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + dir * Time.deltaTime);
			
			
			
			
			
		}

		if(transform.position==target4.transform.position)
		{
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			if(enemy3!=null)
			{
				
				
				cam4.SetActive (true);
				cam.SetActive (false);
				spotlight4.SetActive (true);
				indi3.SetActive (true);
				enemy33.enabled = true;
				enemy3.enabled=false;
			}
			if(enemy3==null)
			{
				
				cam4.SetActive (false);
				cam.SetActive (true);
				SniperScript.counter=0;
				counter=5;
				rigidbody.isKinematic=false;
			}

			rigidbody.isKinematic=true;
			
		}

		if(counter==5)
			
		{
			float step =speed* Time.deltaTime;
			transform.position =Vector3.MoveTowards(transform.position,target5.position,step);
			anim.SetBool("Crouch",false);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			anim.SetBool("Move",true);
			
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target5.position - _me.position), Time.deltaTime * 9);
			
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			Vector3 dir = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + dir * Time.deltaTime);
			
			
			
			
			
		}
		if(transform.position==target5.transform.position)
		{
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			// The mission object is shown on reaching the fifth waypoint and stays active
			// afterwards.
			mission.SetActive(true);
			if(enemy4!=null)
			{
				
				
				cam5.SetActive (true);
				cam.SetActive (false);
				spotlight5.SetActive (true);
				indi4.SetActive (true);
				enemy4.enabled = true;
				enemy44.enabled=false;
			}
			if(enemy4==null)
			{
				
				cam5.SetActive (false);
				cam.SetActive (true);
				SniperScript.counter=0;
				counter=6;
				rigidbody.isKinematic=false;
			}

			rigidbody.isKinematic=true;
			
		}

		if(counter==6)
			
		{
			float step =speed* Time.deltaTime;
			transform.position =Vector3.MoveTowards(transform.position,target6.position,step);
			anim.SetBool("Crouch",false);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			anim.SetBool("Move",true);
			
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target6.position - _me.position), Time.deltaTime * 9);
			
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			Vector3 dir = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + dir * Time.deltaTime);
			
			
			
			
			
		}
		if(transform.position==target6.transform.position)
		{
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			if(enemy5!=null)
			{
				
				
				cam6.SetActive (true);
				cam.SetActive (false);
				spotlight6.SetActive (true);
				indi5.SetActive (true);
			    enemy5.enabled = true;
				enemy55.enabled=false;
			}
			// This stop advances when enemy55 reads null, while its setup above tests enemy5. This
			// move to stage 7 leaves SniperScript.counter unchanged.
			if(enemy55==null)
			{
				
				cam6.SetActive (false);
				cam.SetActive (true);
				counter=7;
				rigidbody.isKinematic=false;
			}

			rigidbody.isKinematic=true;
			
		}

		if(counter==7)
			
		{
			float step =speed* Time.deltaTime;
			transform.position =Vector3.MoveTowards(transform.position,target7.position,step);
			anim.SetBool("Crouch",false);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			anim.SetBool("Move",true);
			
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target7.position - _me.position), Time.deltaTime * 9);
			
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			Vector3 dir = _me.TransformDirection(0, 0, localSpeed);
			rigidbody.MovePosition(rigidbody.position + dir * Time.deltaTime);
			
			
			
			
			
		}

		// At the final waypoint the character's renderer, spline and fps object are hidden, and
		// SniperScript.attack is cleared. Completion is stored in PlayerPrefs under two keys,
		// rewritten every frame while standing here.
		if(transform.position==target7.transform.position)
		{
			anim.SetBool("Move",false);
			anim.SetBool("Crouch",true);
			anim.SetBool("Attack",false);
			anim.SetBool("Idle",false);
			
			rend.enabled=false;
			spline.SetActive(false);
			SniperScript.attack=false;
			cam7.SetActive (true);
			cam.SetActive (false);
			fps.SetActive(false);
			if(counterspotter==0)
			{
				sound = true;
				counterspotter=1;
			}
			PlayerPrefs.SetString ("level2cleared","true");
			pass = true;
			PlayerPrefs.SetInt ("Level2Completed",1);

			rigidbody.isKinematic=true;
			
		}
		}



		
	}//end update
	/// <summary>
	/// Runs for every GUI event, not once per frame, so drawing and button checks can happen
	/// several times per rendered frame.
	/// </summary>
	void OnGUI()
	{
		GUI.skin = guiSkin;
		GUI.depth = 0;

		if(playerHealth<=1000 && playerHealth>=0)
		{	

			clockBGWidth = (Screen.width*0.292f)/10;
			if(playerHealth>0)
			{
				if(playerHealth==1000)
				{
					// At exactly 1000 the width comes from currentHealth over 100. Otherwise
					// playerHealth over 1000 is used: at 500 health on a 1920-wide screen,
					// 500/1000 × 637.44 / 1.5 = 212.48.
					newBarWidth = currentHealth/100*btnHealthWidth/1.5f;
					clockBGWidth=newBarWidth;

						
				}
				else
				{
					currentHealth=playerHealth;
					newBarWidth = currentHealth/1000*btnHealthWidth/1.5f;
					
				}
				
				if(playerHealth<=1000)
				{
					
					if(SniperScript.counter==1)
					{
						// Draws playerHealth/50 + 1 segments, each 0.01 × screen height above the
						// last. At 1000 health that is 21 segments; at 120 health the loop stops
						// at 2.4, giving 3.
						for(int i=0; i<=playerHealth/50;i++)GUI.DrawTexture(new Rect(SW*0.11f,SH*0.9f+10*i*-SH*0.001f,SW*0.0312f,SH*0.01f), clockFG);
						
					}
				}	
				
			}
				
		}

		if (isPause)
			DrawPauseDialog ();
		// Escape pauses only under the same conditions as the button. Setting timeScale to 0 makes
		// deltaTime zero, which stops all movement in Update.
		if(pass==false && Spotter.pass==false && snipermove2.pass==false && enemylength.pass==false && Spotter12.pass==false && Spotter.isGameOver==false && patrolEnemy2.fail==false && isGameOver==false && Spotter2.isGameOver==false && Spotter12.isGameOver==false)
			if (GUI.Button(new Rect (SW*0.9f, SH*0.01f, SH*0.108f, SH*0.108f),texPause,guiSkin.customStyles[0])
			     || Input.GetKeyDown (KeyCode.Escape)
			     )
			{
				isPause = true;
				Time.timeScale = 0f;
			}
	}
	
	/// <summary>
	/// Changes the shared skin's slider and font styles each time it draws, so these sizes persist
	/// in the skin asset while the game runs.
	/// </summary>
	void DrawPauseDialog()
	{
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth*0.1f;
		guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		
		guiSkin.customStyles[0].fontSize = Screen.width/10;
		
		GUI.DrawTexture (new Rect (SW*0.25f, SH*0.1f, SW*0.5f, SH*0.8f), Paused);
		
		// timeScale is static and survives a scene load, so it and the listener volume are
		// restored here. Without that, the loaded scene would start frozen.
		if (GUI.Button (new Rect (SW*0.33f, SH*0.58f, SW*0.32f, SH*0.1f), string.Empty, guiSkin.customStyles[12]))
		{
			Application.LoadLevel(0);	

			
			AudioListener.volume = 1f;
			Time.timeScale=1f;
			StartCoroutine(Load());
		}	
		// Resume clears the pause flag and restores time and volume; the dialog stops drawing on
		// the next GUI event.
		if (GUI.Button(new Rect (SW*0.33f,SH*0.3f, SW*0.32f, SH*0.1f),string.Empty,guiSkin.customStyles[13]))
		{


			isPause = false;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			
		}	
			
			
		if (GUI.Button (new Rect (SW*0.33f, SH*0.44f, SW*0.32f, SH*0.1f), string.Empty, guiSkin.customStyles[14]))
		{
			// Reloads the scene that is currently open, which runs Start again and resets the
			// static flags.
			Application.LoadLevel(Application.loadedLevel);
			AudioListener.volume = 1f;
			Time.timeScale=1f;
			StartCoroutine(Load());
		}

	}
	/// <summary>
	/// Shows the large Handheld activity indicator, then yields one WaitForSeconds(0) step.
	/// </summary>
	IEnumerator Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
		
	}
}
