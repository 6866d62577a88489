using UnityEngine;

public class WheelRotation1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the Y axis at 100 degrees per second, whatever the frame rate.
		transform.Rotate (0, Time.deltaTime*100, 0);
	}
}
