/*
 * Flies toward a point verticalDistance below target, using the same capped step as HeliAI. Timers
 * clear heliArrival at 10 s and set heliEnemiesJumpOut at 11 s. These statics belong to this class
 * and are separate from HeliAI's.
 */
using UnityEngine;
[System.Serializable]
public class  HeliAI2   : MonoBehaviour 
{
	public float verticalDistance = 0f;
	public float maxMovementSpeed = 0f;
	public Transform target ;
	public GameObject helitarget ;
	public GameObject rope ;
	public GameObject SecondPoint ;
	[System.NonSerialized] public static bool heliArrival;
	[System.NonSerialized] public static bool heliEnemiesJumpOut;
	
	/// <summary>
	/// If the component starts disabled, Start and its timers wait until the component is first
	/// enabled, which is what HeliScriptInvoke does.
	/// </summary>
	public virtual void Start ()  {
		heliArrival= true;
		Invoke ("EnemiesJumpOut", 11);
		Invoke ("heliReadyToFly", 10);
		Invoke ("ShouldInstantiateHeliEnemy", 5);
		
	}
	
	// Update is called once per frame
	public virtual void Update ()  {
		Vector3 dif = (target.position - transform.position);
		dif.y -= verticalDistance;
		// With maxMovementSpeed at its default of 0, the step is clamped to zero and the
		// helicopter stays still.
		transform.position += Vector3.ClampMagnitude(dif * Time.deltaTime, maxMovementSpeed * Time.deltaTime);
		
	}
	
	public virtual void heliReadyToFly  () 
	{
		heliArrival= false;
	}
	public virtual void HeliSecondPoint  () 
	{
		
	}
	
	public virtual void EnemiesJumpOut  () 
	{
		heliEnemiesJumpOut = true;
	}
	
	public virtual void ShouldInstantiateHeliEnemy  () 
	{
	}
	
}
