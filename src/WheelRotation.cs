using UnityEngine;

public class WheelRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about local X at 100 degrees per second, whatever the frame rate. The negative
		// sign turns it the opposite way to WheelRotation2.
		transform.Rotate (-Time.deltaTime*100, 0, 0);
	}
}
