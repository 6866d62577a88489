/*
 * Runs an enemy helicopter sequence once. On the first Update after Start, it schedules HeliAI2 to
 * be enabled at 0.5 s. At 10 s it enables HeliAIReturn2 and disables HeliAI2. It also plays the
 * arrival clip if sound is allowed.
 */
using UnityEngine;
[System.Serializable]
public class  HeliScriptInvoke   : MonoBehaviour 
{
	public GameObject TargetCube ;
	public float Active = 0f;
	public HeliAI2 HeliIntelliganci ;
	public HeliAIReturn2 DepartingScript ;
	public GameObject EnemyActive ;
	public bool startHeli ;
	[System.NonSerialized] public static bool shouldInstantiateHeliEnemy;
	public AudioClip enemyHeliAudio ;
	
	public HeliScriptInvoke () {
		Active = 5.3f;
	}
	
	public virtual void Start ()  {
		startHeli= true;
		
	}
	
	public virtual void ActivateHeliEnemy  () 
	{
	}
	
	public virtual void Update ()  {
		if(startHeli)
		{
			Invoke ("HeliflyToArrive", 0.5f);
			Invoke ("HeliflyToReturn", 10);
			// Clearing the flag here stops later frames from scheduling the timers and the sound a
			// second time.
			startHeli= false;
			string SoundValue = PlayerPrefs.GetString("SoundOn");
				// The clip plays when the saved setting is "True" or has never been saved.
				if(SoundValue == "True" || SoundValue == string.Empty){
					// This needs an AudioSource on the same GameObject.
					GetComponent<AudioSource>().clip = enemyHeliAudio;
					GetComponent<AudioSource>().Play();
					}
		}
		
	}
	
	public virtual void HeliflyToArrive  () 
	{
		HeliIntelliganci.enabled= true;
	}
	
	public virtual void HeliflyToReturn  () 
	{
		DepartingScript.enabled = true;
		// Turning off HeliAI2 leaves HeliAIReturn2 as the only script moving the helicopter.
		HeliIntelliganci.enabled = false;
	}
}
