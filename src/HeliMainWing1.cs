/*
 * Spins topfan about its own y axis at wingsSpeed degrees per second. The constructor sets the
 * default to 1000.
 */
using UnityEngine;

[System.Serializable]
public class  HeliMainWing1   : MonoBehaviour 
{
	public GameObject topfan ;
	public float wingsSpeed = 0f;
	
	public HeliMainWing1 () {
		wingsSpeed = 1000;
	}
	
	public virtual void Update ()  {
		topfan.transform.Rotate(0,wingsSpeed  * Time.deltaTime,0);
		
	}
}
