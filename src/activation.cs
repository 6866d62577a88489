using UnityEngine;

public class activation : MonoBehaviour {

	// Use this for initialization
		
public EnemyMove marine;
	void Start () {
	
	// A missing "active" key reads as 0, so marine starts disabled. Update enables it on the first
	// frame the key reads 1.
	if(PlayerPrefs.GetInt("active") == 0)
			{
				marine.enabled=false;
			}
			
	}
	
	// Update is called once per frame
	void Update () {
	
			if(PlayerPrefs.GetInt("active")==1)
			{
				
				marine.enabled=true;
			}
			
	}
}
