using UnityEngine;

public class enemydie : MonoBehaviour {

	// Use this for initialization
	public GameObject deadprefb; //our death prefab - our soldier will be destroyed & this gameobject will appear
	public GameObject EnemyDestroy; //our soldier
	public int count=0;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		// Runs once per instance, because of the count latch. It fires when ActionCamBullet.dead
		// is set and enemylength counts exactly one enemy.
		if(ActionCamBullet.dead && enemylength.enemycount==1 && count ==0 ) //if the player is dead...
		{
			kills.countt+=1;
			PlayerPrefs.SetInt("kills",1);
			// The death prefab takes this object's position and rotation. The soldier is removed
			// at once, with no delay as in enemydeath.
			Instantiate(deadprefb, transform.position, transform.rotation);
			
			Destroy(EnemyDestroy.gameObject); //delete our soldier
			count=1;
		}
	
	}
}
