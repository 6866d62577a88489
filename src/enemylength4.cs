/*
 * Counts objects tagged EnemyMiddleEastt2 each frame. On each frame with none, it sets pass and
 * stores level4cleared, and it raises the static track once. OnGUI then shows a button that loads
 * scene index 6.
 */
using UnityEngine;

public class enemylength4 : MonoBehaviour {

	public GameObject[] enemy;
	public static int enemycount;
	public static bool track=false;
	public int counter=0;
	
	public bool pass =false;
	// Use this for initialization
	void Start () {
	
	track =false;
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEastt2");
	
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEastt2");
		enemycount = enemy.Length;
		
		
		
		if(enemycount<=0)
		{
		pass =true;
		PlayerPrefs.SetString("level4cleared","true");
		
		if(counter==0)
		{
		track=true;
		counter=1;
		}
		}
	print(enemycount);
	}
	void OnGUI(){
	if(pass==true){
	if(GUI.Button(new Rect(80,80,500,500),"Move to NextLevel"))
		Application.LoadLevel(6);}
	}
}
