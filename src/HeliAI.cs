/*
 * Moves a helicopter toward a point verticalDistance below target, in steps that ease in and are
 * capped by speed. Start sets up timers. At 10 s, heliReadyToFly clears heliArrival and raises
 * HeliAIReturn.heliDepart. At 11 s, heliEnemiesJumpOut is set. The rope appears once the
 * helicopter is close enough.
 */
using UnityEngine;
[System.Serializable]
public class  HeliAI   : MonoBehaviour 
{
	public float verticalDistance = 0f;
	public float maxMovementSpeed = 0f;
	public Transform target ;
	public GameObject helitarget ;
	public GameObject rope ;
	/// <summary>
	/// These flags are static, so all instances share them, and HeliAIReturn clears
	/// heliEnemiesJumpOut every frame.
	/// </summary>
	[System.NonSerialized] public static bool heliArrival;
	[System.NonSerialized] public static bool heliEnemiesJumpOut;
	
	public virtual void Start ()  {
		rope.gameObject.SetActive(false);
		heliArrival= true;
		// Invoke finds methods by their string names, so renaming a method silently stops its
		// timer.
		Invoke ("EnemiesJumpOut", 11);
		Invoke ("heliReadyToFly", 10);
		Invoke ("ShouldInstantiateHeliEnemy", 5);
		
	}
	
	// Update is called once per frame
	public virtual void Update ()  {
		Vector3 dif = (target.position - transform.position);
		dif.y -= verticalDistance;
		// The step eases in toward the target and is never longer than maxMovementSpeed allows,
		// whichever way the target lies.
		transform.position += Vector3.ClampMagnitude(dif * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
		
		print(Vector3.Distance(target.position, gameObject.transform.position));
		
		// The helicopter settles verticalDistance away from target, so the rope only appears if
		// that offset is under 0.007.
		if(Vector3.Distance(target.position, gameObject.transform.position) < 0.007f)
		{	
			rope.gameObject.SetActive(true);
		}
		
	}
	
	public virtual void heliReadyToFly  () 
	{
		heliArrival= false;
		HeliAIReturn.heliDepart = true;
	}
	
	public virtual void EnemiesJumpOut  () 
	{
		heliEnemiesJumpOut = true;
	}
	
	public virtual void ShouldInstantiateHeliEnemy  () 
	{
	}
	
}
