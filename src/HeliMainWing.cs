/*
 * Spins topfan about its own z axis at wingsSpeed degrees per second. The constructor sets the
 * default to 1000.
 */
using UnityEngine;
[System.Serializable]
public class  HeliMainWing   : MonoBehaviour 
{
public GameObject topfan ;
public float wingsSpeed = 0f;

public HeliMainWing () {
	wingsSpeed = 1000;
}

public virtual void Update () {
topfan.transform.Rotate(0,0,wingsSpeed  * Time.deltaTime);

}
}
