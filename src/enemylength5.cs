/*
 * Keeps missionsound hidden until at most one object tagged EnemyMiddleEast remains, then
 * activates it. The count is refreshed each frame into the static enemycount.
 */
using UnityEngine;

public class enemylength5 : MonoBehaviour {

	public GameObject[] enemy;
	public static int enemycount;
	public static bool track=false;
	public GameObject missionsound;
	public int counter=0;
	public static bool pass =false;	
	void Start () {
	missionsound.SetActive(false);
	pass =false;
	track =false;
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEast");

	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEast");
		enemycount = enemy.Length;
		
		if(enemycount<=1)
	  {
		missionsound.SetActive(true);}
	
	}
	void OnGUI(){
	}
}
