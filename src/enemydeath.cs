using UnityEngine;

public class enemydeath : MonoBehaviour {

	// Use this for initialization
	public GameObject EnemyDestroy; //our soldier
	Animator anim; //we need the Animator object to start the animations
	private bool DeathSound; //bool to prevent PlayOneShot to call repeatedly
	public AudioClip Enemy_DieSound; //enemy death sound
	
	public enemydeath(){
	DeathSound= true;
	}
	public int count=0;
	void Start () {
	
	anim = (Animator) GetComponent(typeof (Animator));
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// count limits this block to one run. It fires only when ActionCamBullet.dead is set and
		// enemylength3 counts exactly one enemy.
		if(ActionCamBullet.dead && enemylength3.enemycount==1 && count ==0) //if the player is dead...
		{
			
			// DeathSound is true from construction. The kill count and the sound happen once
			// because count latches.
			if (DeathSound) { 
				kills.countt+=1;
				// "kills" is stored as 1, not as a running total.
				PlayerPrefs.SetInt("kills",1);
                audio.PlayOneShot(Enemy_DieSound, 20f);}
				
				anim.SetBool("Death", true);
				anim.SetBool("Attack", false);
				anim.SetBool("Idle", false);
				anim.SetBool("Move", false);
				anim.SetBool("Crouch", false);
				anim.SetBool("Walk", false);
				
			
			// The 1.5 s delay lets the death animation play before the soldier is removed.
			Destroy(EnemyDestroy,1.5f); //delete our soldier after 1.5 seconds
			count=1;
		}
	
	}
}
