using UnityEngine;

public class deactive : MonoBehaviour {

	// Use this for initialization
public GameObject spline;
	
	void Start () {
	spline.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
		// spline starts hidden and is shown once SniperScript.attack is true. Nothing here hides
		// it again.
		if(SniperScript.attack){
		spline.SetActive (true);
		}
	}
}
