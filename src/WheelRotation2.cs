using UnityEngine;

public class WheelRotation2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about local X at 100 degrees per second, opposite to WheelRotation.
		transform.Rotate (Time.deltaTime*100, 0, 0);
	}
}
