/*
 * Flies toward a point verticalDistance above target with a capped step. On every frame it runs,
 * it clears HeliAI's jump-out flag and HeliScriptInvoke's spawn flag.
 */
using UnityEngine;
[System.Serializable]
public class  HeliAIReturn2   : MonoBehaviour 
{
	public float verticalDistance = 0f;
	public float maxMovementSpeed = 0f;
	public Transform target ;
	[System.NonSerialized] public static bool heliDepart;
	public GameObject heliChild ;
	
	public virtual void Start ()  {
		heliDepart= false;
		
	}
	
	// Update is called once per frame
	public virtual void Update ()  {
		Vector3 dif = (target.position - transform.position);
		dif.y += verticalDistance;
		transform.position += Vector3.ClampMagnitude(dif * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
		// This flag belongs to HeliAI, not HeliAI2.
		HeliAI.heliEnemiesJumpOut= false;
		HeliScriptInvoke.shouldInstantiateHeliEnemy= false;
	
	}
}
