/*
 * Counts objects tagged EnemyMiddleEastt2 every frame into the static enemycount. Once none
 * remain, it stores level 4 as done, raises track once, and raises pass about 3 s later.
 */
using UnityEngine;

public class enemylength : MonoBehaviour {

	public GameObject[] enemy;
	public static int enemycount;
	public static bool track=false;
	public int counter=0;
	
	public static bool pass =false;
	// Use this for initialization
	void Start () {
	pass=false;
	track =false;
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEastt2");

	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEastt2");
		enemycount = enemy.Length;
		
		
		
		if(enemycount<=0)
		{
		// This is queued again every frame while none remain; the first call fires 3 s after the
		// first empty frame and cancels the others still waiting.
		Invoke("delay",3f);
		PlayerPrefs.SetString("level4cleared","true");
		PlayerPrefs.SetInt("Level4Completed",1);
		if(counter==0)
		{
		track=true;
		counter=1;
		}
		}
	print(enemycount);
	}
	void OnGUI(){
	}
	
	void delay(){
	pass=true;
	CancelInvoke("delay");
	}
}
