using UnityEngine;

public class enemylength1 : MonoBehaviour {

	public GameObject[] enemy;
	public static int enemycount;
	public static bool track=false;
	public int counter=0;
	
	public bool pass =false;
	// Use this for initialization
	void Start () {
	
	track =false;
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEastt3");

	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	enemy=GameObject.FindGameObjectsWithTag("EnemyMiddleEastt3");
		enemycount = enemy.Length;
		
		
		
		// pass is set on the first frame with no "EnemyMiddleEastt3" objects, and level 1 is
		// stored as cleared. The button then loads scene index 3.
		if(enemycount<=0)
		{pass =true;
		PlayerPrefs.SetString("level1cleared","true");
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
	// The 500x500 button at (80, 80) is in raw pixels and does not scale with the screen.
	if(GUI.Button(new Rect(80,80,500,500),"Move to NextLevel"))
		Application.LoadLevel(3);}
	}
}
