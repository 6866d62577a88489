/*
 * Spins backFan about its x axis at wingsSpeed degrees per second. The fixed 180s also add a half
 * turn on y and z every frame.
 */
using UnityEngine;
[System.Serializable]
public class  HeliBackWingSpin   : MonoBehaviour 
{
	public GameObject backFan ;
	public float wingsSpeed = 0f;
	
	public HeliBackWingSpin () {
	wingsSpeed = 1000;
}

	
	public virtual void Update ()  {
		backFan.transform.Rotate(wingsSpeed  * Time.deltaTime, 180, 180);
		
	}
}
