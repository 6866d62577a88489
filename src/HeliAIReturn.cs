/*
 * Moves toward a point verticalDistance above target with a capped step. It also clears
 * HeliAI.heliEnemiesJumpOut on every frame it runs.
 */
using UnityEngine;
[System.Serializable]
public class  HeliAIReturn   : MonoBehaviour 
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
		// Here the offset is added, so the aim point is above target, whereas HeliAI aims below.
		dif.y += verticalDistance;
		transform.position += Vector3.ClampMagnitude(dif * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
		HeliAI.heliEnemiesJumpOut= false;
		
	
	}
}
