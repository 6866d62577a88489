/*
 * Counts objects tagged EnemyMiddleEast1 each frame into its own static enemycount, separate from
 * the one in enemylength2. It raises the static track once, on the first frame that none are
 * found.
 */
using UnityEngine;

public class enemylength3 : MonoBehaviour {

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
