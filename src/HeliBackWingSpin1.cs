/*
 * Spins backFan about its y axis at wingsSpeed degrees per second. The fixed 180s also add half
 * turns on x and z every frame.
 */
using UnityEngine;

[System.Serializable]
public class  HeliBackWingSpin1   : MonoBehaviour 
{
	public GameObject backFan ;
	public float wingsSpeed = 0f;
	public HeliBackWingSpin1 () {
	wingsSpeed = 1000;
}
	
	public virtual void Update ()  {
		backFan.transform.Rotate(180, wingsSpeed  * Time.deltaTime, 180);
		
	}
}
