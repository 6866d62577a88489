using UnityEngine;

public class diactive : MonoBehaviour {

	// Use this for initialization
	
	public activation dia;
	
	void Start () {
	
				// "active1" is reset to 0 at every scene start, so dia is disabled until "active"
				// becomes 1.
				PlayerPrefs.SetInt("active1", 0);
			
	}
	
	// Update is called once per frame
	void Update () {
		// Both checks run every frame. When "active" is 1, the later check wins and dia ends the
		// frame enabled.
		if(PlayerPrefs.GetInt("active1")==0)
			{
				
				dia.enabled=false;
			}
			if(PlayerPrefs.GetInt("active")==1)
			{
				
				dia.enabled=true;
			}
			
		
	}
}
