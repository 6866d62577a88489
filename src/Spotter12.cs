/*
 * Drives a soldier through eight waypoints in order, using counter as the stage index from 1 to 8.
 * Each frame, Update moves and turns the character toward the current target. When it stands
 * exactly on a target it crouches, and while that stage's enemy object still exists it switches to
 * the stage camera, spotlight and indicator and swaps which patrol script is enabled. Once that
 * enemy is destroyed, the main camera returns, SniperScript.counter is reset and the next leg
 * starts. The static playerHealth ends the run at zero through the death animation and is drawn by
 * OnGUI as a stacked column. Reaching the last target hands over to the helicopter and a final
 * camera, and delay then marks the level as passed.
 */
using UnityEngine;

[System.Serializable]
public class Spotter12 : MonoBehaviour {
	/// <summary>
	/// Waypoints visited in order: counter N walks to the Nth one (target for 1, target2 for 2, and
	/// so on up to target8).
	/// </summary>
	public Transform target,target2,target3,target4,target5,target6,target7,target8;
	public helimove3 helitrue;
	/// <summary>
	/// cam is the main view restored between stages; cam1 to cam7 are shown while the soldier waits
	/// at targets 1 to 7.
	/// </summary>
	public GameObject cam,cam1,cam2,cam3,cam4,cam5,cam6,cam7;
	public GameObject spotlight1,spotlight2,spotlight3,spotlight4,spotlight5,spotlight6,spotlight7;
	private Animator anim;
	/// <summary>
	/// Stage index from 1 to 8, raised only inside the arrival blocks of Update, one step at a
	/// time.
	/// </summary>
	int counter=1;
	public AudioClip startSound,startSound1;
	private Transform _me;
	public float speed;
	public float tempspeed;
	public float localSpeed = 4f;
	public float attackdis;
	public Transform player;
	public Transform playerForDist;
	/// <summary>
	/// Guards the death clip so it plays on the first frame health reaches zero and not again.
	/// </summary>
	bool DeathSound=true;
	public int enemyHealth;
	public AudioClip Enemy_DieSound;
	public GameObject indi,indi1,indi2,indi3,indi4,indi5,indi6;
	/// <summary>
	/// Each stage pairs two patrol scripts: on arrival one is enabled and its partner disabled, and
	/// the stage ends when the checked reference compares equal to null, which Unity reports for
	/// destroyed objects.
	/// </summary>
	public patrolEnemy enemyL1;
	public patrolEnemy1 enemyL1_1;
	public patrolEnemy enemyLl1;
	public patrolEnemy1 enemyLl1_1;
	public patrolEnemy1 enemy2; public patrolEnemy enemy22;
	public patrolEnemy1 enemy3; public patrolEnemy enemy33;
	public patrolEnemy enemy4;  public patrolEnemy1 enemy44;
	public patrolEnemy enemy5;  public patrolEnemy1 enemy55;
	public patrolEnemy enemy6;  public patrolEnemy1 enemy66;
	public static bool sound11,sound2;
	public Renderer rend;
	public HeliBackWingSpin heliback;
	public HeliMainWing heliMain;
	public static bool pass;
	public GameObject soldier;
	public GameObject fps;
	public GameObject finalcam;

	private float btnHealthY, btnHealthWidth, btnHealthHeight,newBarWidth;
	/// <summary>
	/// Shared static health read by Update and OnGUI; Start sets it to 1000, and any value outside
	/// 0 to 1000 hides the bar.
	/// </summary>
	public static float playerHealth;
	public GameObject EnemyDestroy;

	//Health bar Initialize
	public Texture clockBG;
	public Texture clockFG;
	float SW, SH, clockBGWidth;
	public float currentHealth;
	public float clockFGMaxWidth;
	float btnHealthX;
	public static bool isGameOver=false;

	// Use this for initialization
	public void Start () {
		// Screen size is read once, here. Later resolution changes do not reach SW and SH, which
		// all bar sizes below are built from.
		SW = Screen.width;
		SH = Screen.height;
		// Static fields keep their values across scene loads, so pass, isGameOver and the sound
		// flags are reset here for each run.
		Spotter12.pass = false;
		finalcam.SetActive(false);
		isGameOver = false;
		// Stage visuals start off so that only the set turned on at each arrival is visible.
		spotlight1.SetActive(false);
		spotlight2.SetActive(false);
		spotlight3.SetActive(false);
		spotlight4.SetActive(false);
		spotlight5.SetActive(false);
		spotlight6.SetActive(false);
		cam1.SetActive(false);
		cam2.SetActive(false);
		cam4.SetActive(false);
		cam3.SetActive(false);
		cam5.SetActive(false);
		cam6.SetActive(false);
		cam7.SetActive(false);
		Spotter12.sound11 = false;
		Spotter12.sound2 = false;
		indi.SetActive(false);
		indi1.SetActive(false);
		indi2.SetActive(false);
		indi3.SetActive(false);
		indi4.SetActive(false);
		indi5.SetActive(false);
		indi6.SetActive(false);
		// These are the patrol scripts the arrival blocks enable; they stay off until the soldier
		// reaches their stage.
		enemy33.enabled = false;
		enemy22.enabled = false;
		enemyL1.enabled = false;  
		enemyLl1.enabled = false;  

		enemy4.enabled = false;
		enemy5.enabled = false;
		enemy6.enabled = false;
		// Health uses a 0 to 1000 scale while currentHealth starts on a 0 to 100 scale; OnGUI uses
		// the latter only while health is exactly 1000.
		Spotter12.playerHealth = 1000;
		currentHealth = 100;
		clockFGMaxWidth = clockFG.width;

		anim = GetComponent(typeof(Animator)) as Animator;
		// _me is filled from this object's transform only when nothing was assigned, and the
		// turning code in Update depends on it.
		if (!_me) _me = transform;

		// Bar sizes are fractions of the screen size read above; on a 1000 by 600 screen the width
		// is 332 and the height about 25.8.
		btnHealthWidth = SW * 0.332f;
		btnHealthHeight = SH * 0.043f;
		btnHealthX = SH * 0.13f;
		btnHealthY = SH * 0.048f;
	}

	// Update is called once per frame
	public void Update () {
		// The death check runs before any movement, so the Death flag it sets stops the stage
		// logic in this same frame.
		if(Spotter12.playerHealth  <= 0)
		{
			if(DeathSound)
			{
				audio.PlayOneShot(Enemy_DieSound,20);
				DeathSound=false;
			}
			anim.SetBool("Death", true);
			anim.SetBool("Attack", false);
			anim.SetBool("Idle", false);
			anim.SetBool("Move", false);
			anim.SetBool("Crouch", false);
			isGameOver = true;
			Destroy(EnemyDestroy,2.5f);
		}
		
		// While the Death parameter is set, the rigidbody is frozen and none of the stage blocks
		// below run.
		if(anim.GetBool("Death"))
		{
			anim.SetBool("Attack", false);
			anim.SetBool("Idle", false);
			anim.SetBool("Move", false);
			anim.SetBool("Crouch", false);
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;	
		}
		else
		{
			// Each stage block moves the soldier two ways. MoveTowards shifts the transform at
			// most speed*deltaTime toward the target and lands exactly on it once within one step.
			// MovePosition pushes the rigidbody localSpeed units per second along its facing. With
			// speed 3 at 60 frames per second, the step is 0.05.
			if(counter == 1)
			{
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				// Slerp covers deltaTime*9 of the remaining turn each frame, about 15 percent at
				// 60 frames per second, so the facing eases toward the target rather than
				// snapping.
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0, localSpeed );
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				rigidbody.isKinematic = true;
			}
			// Arrival uses Vector3 equality, which in Unity passes only within about 1e-5, so it
			// relies on MoveTowards landing on the target. These arrival checks are not gated by
			// counter and run whenever the soldier stands on any target.
			if(transform.position == target.transform.position)
			{
				anim.SetBool("Move", false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);

				// While the stage enemy still exists, the soldier stays here each frame with the
				// stage camera, spotlight and indicator on.
				if(enemyL1 != null)
				{
					cam1.SetActive(true);
					cam.SetActive(false);
					spotlight1.SetActive(true);
					indi.SetActive(true);
					enemyL1.enabled = true;
					enemyL1_1.enabled = false;
				}
				// A destroyed Unity object compares equal to null, so this fires once the stage
				// enemy is gone. counter moves on, and the counter == 2 block below starts the
				// next leg in this same frame, moving the soldier off this target.
				if(enemyL1 == null)
				{
					cam1.SetActive(false);
					cam.SetActive(true);
					// Resetting SniperScript.counter to 0 also hides OnGUI's health column, which
					// draws only while it is 1.
					SniperScript.counter = 0;
					counter = 2;
					rigidbody.isKinematic = false;
				}
				rigidbody.isKinematic = true;
			}
			if(counter == 2){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target2.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target2.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0,localSpeed);
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				
				}
			// Stages 2 to 7 repeat the stage 1 pattern with their own target, camera, spotlight,
			// indicator and patrol pair.
			if(transform.position == target2.transform.position)
			{
				anim.SetBool("Move",false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				
				if(enemyLl1 != null)
				{
					cam2.SetActive(true);
					cam.SetActive(false);
					indi1.SetActive(true);
					spotlight2.SetActive(true);
					enemyLl1.enabled = true;
					enemyLl1_1.enabled = false;
				}
				if(enemyLl1 == null)
				{
					cam2.SetActive(false);
					cam.SetActive(true);
					SniperScript.counter = 0;
					rigidbody.isKinematic = false;
					counter=3;
					rigidbody.isKinematic = false;
				}
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;	
				rigidbody.isKinematic = true;
			}
			if(counter == 3){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target3.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target3.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0, localSpeed );
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				
				}
			if(transform.position == target3.transform.position)
			{
				anim.SetBool("Move",false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				
				// Stage 3 checks enemy2, enables enemy22 and disables enemy2 itself.
				if(enemy2 != null)
				{
					cam3.SetActive(true);
					cam.SetActive(false);
					indi2.SetActive(true);
					spotlight3.SetActive(true);
					enemy22.enabled = true;
					enemy2.enabled = false;
				}
				if(enemy2 == null)
				{
					cam3.SetActive(false);
					cam.SetActive(true);
					SniperScript.counter = 0;
					counter=4;
					rigidbody.isKinematic = false;
				}
				rigidbody.isKinematic = true;
			}
			if(counter == 4){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target4.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target4.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0,localSpeed);
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				
				}
			if(transform.position == target4.transform.position)
			{
				anim.SetBool("Move",false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				
				if(enemy3 != null)
				{
					cam4.SetActive(true);
					cam.SetActive(false);
					spotlight4.SetActive(true);
					indi3.SetActive(true);
					enemy33.enabled = true;
					enemy3.enabled = false;
				}
				if(enemy3 == null)
				{
					cam4.SetActive(false);
					cam.SetActive(true);
					SniperScript.counter = 0;
					counter=5;
					rigidbody.isKinematic = false;
				}
				rigidbody.isKinematic = true;
			}
			if(counter == 5){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target5.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target5.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				
				}
			if(transform.position == target5.transform.position)
			{
				anim.SetBool("Move",false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				
				if(enemy4 != null)
				{
					cam5.SetActive(true);
					cam.SetActive(false);
					spotlight5.SetActive(true);
					indi4.SetActive(true);
					enemy4.enabled = true;
					enemy44.enabled = false;
				}
				if(enemy4 == null)
				{
					cam5.SetActive(false);
					cam.SetActive(true);
					SniperScript.counter = 0;
					counter=6;
					rigidbody.isKinematic = false;
				}
				rigidbody.isKinematic = true;
			}
			if(counter == 6){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target6.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target6.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0, localSpeed );
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				
				}
			if(transform.position == target6.transform.position)
			{
				anim.SetBool("Move",false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				
				if(enemy5 != null)
				{
					cam6.SetActive(true);
					cam.SetActive(false);
					spotlight6.SetActive(true);
					indi5.SetActive(true);
					enemy5.enabled = true;
					enemy55.enabled = false;
				}
				// Stage 6 enables enemy5 but advances once enemy55 compares equal to null.
				if(enemy55 == null)
				{
					cam6.SetActive(false);
					cam.SetActive(true);
					SniperScript.counter = 0 ;
					counter=7;
					rigidbody.isKinematic = false;
				}
				rigidbody.isKinematic = true;
			}
			if(counter == 7){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target7.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target7.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0, localSpeed );
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				
				}
			if(transform.position == target7.transform.position)
			{
				anim.SetBool("Move",false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				
				if(enemy6 != null)
				{
					cam7.SetActive(true);
					cam.SetActive(false);
					spotlight7.SetActive(true);
					indi6.SetActive(true);
					enemy6.enabled = true;
					enemy66.enabled = false;
				}
				if(enemy66 == null)
				{
					cam7.SetActive(false);
					cam.SetActive(true);
					// Stage 7 moves to the last leg without resetting SniperScript.counter.
					counter=8;
					rigidbody.isKinematic = false;
				}
				rigidbody.isKinematic = true;
			}
			if(counter == 8){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, target8.position,step );
				anim.SetBool("Crouch", false);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", true);
				
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(target8.position - _me.position), Time.deltaTime * 9);

				// Maintain only Y axis roatation, not X&Z
				_me.eulerAngles =new Vector3(0, _me.eulerAngles.y,0);

				Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
				
				}
			// The last target ends the level: the soldier's renderer is hidden, the helicopter
			// scripts are enabled, the first-person view gives way to finalcam, and delay runs two
			// seconds later.
			if(transform.position == target8.transform.position)
			{
				anim.SetBool("Move",false);
				anim.SetBool("Crouch", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				rend.enabled = false;

				helitrue.enabled = true;
				heliback.enabled = true;
				heliMain.enabled = true;
				fps.SetActive(false);
				finalcam.SetActive(true);
				soldier.SetActive(false);
				// This block runs every frame the soldier stays on target8, so Invoke may be
				// scheduled more than once; delay cancels any still pending after it first runs.
				Invoke("delay", 2);
				rigidbody.isKinematic = true;
			}
		}
	}

	public void OnGUI()	{
		// Health outside 0 to 1000 returns before anything is computed or drawn.
		if(Spotter12.playerHealth > 1000 || Spotter12.playerHealth < 0)return;

		//Health bar
		clockBGWidth = Screen.width * 0.292f / 10;
		if(Spotter12.playerHealth > 0)
		{
			// At full health, the width comes from currentHealth on its 0 to 100 scale. Below
			// that, currentHealth takes the 0 to 1000 value; for example, 500 gives 0.5 *
			// btnHealthWidth / 1.5, about 110.7 when btnHealthWidth is 332.
			if(Spotter12.playerHealth == 1000) {
				newBarWidth = currentHealth / 100 * btnHealthWidth / 1.5f;
				clockBGWidth = newBarWidth; 
			} else {
				currentHealth = Spotter12.playerHealth;
				newBarWidth = currentHealth / 1000 * btnHealthWidth / 1.5f;
			}

			// Draws floor(health/50)+1 segments stacked upward from 90 percent of screen height,
			// each SH*0.01 high and placed SH*0.01 above the previous one. Health 1000 gives 21
			// segments, and health 120 gives 3 (i = 0, 1, 2).
			if(Spotter12.playerHealth <= 1000 && SniperScript.counter == 1){
				for(int i=0; i<= Spotter12.playerHealth / 50 ; i++)
				GUI.DrawTexture(new Rect(SW * 0.11f ,SH * 0.9f + 10 * i * -SH * 0.001f, SW * 0.0312f , SH * 0.01f), clockFG);
			}
		}
	}

	/// <summary>
	/// Sets the public static pass flag and stores Level5Completed as 1 in PlayerPrefs, so the
	/// completion persists between sessions.
	/// </summary>
	public void delay(){
		Spotter12.pass = true;
		PlayerPrefs.SetInt("Level5Completed", 1);
		CancelInvoke("delay");
	}
}
