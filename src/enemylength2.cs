/*
 * Counts objects tagged EnemyMiddleEast1 every frame into the static enemycount. It sets the
 * static track on the first frame that none are found, and counter keeps this from repeating.
 */
using UnityEngine;

public class enemylength2 : MonoBehaviour {

	public GameObject[] enemy;
	public static int enemycount;
	public static bool track=false;
	public int counter=0;
	// Use this for initialization
	void Start () {
	
	track =false;
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEast1");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEast1");
		enemycount = enemy.Length;
		
		
		if((enemycount<=0)&&(counter==0))
		{
		track=true;
		counter=1;
		}

	print(enemycount);
	}
}
