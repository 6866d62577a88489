/*
 * Runs a timed clip chain with Invoke. startSound plays at 2.2 s, startSound1 at 5.2 s and
 * startSound2 at 8.0 s. SniperScript.aimtrue is set at 11.7 s, after Start clears it. Update also
 * plays track or track1 when smoke.track or Spotter1.sound is raised.
 */
using UnityEngine;

[System.Serializable]
public class soundManager1 : MonoBehaviour {

	public AudioClip startSound;
	public AudioClip startSound1;
	public AudioClip startSound2;
	public AudioClip startSound3;
	public AudioClip startSound4;
	public AudioClip track;
	public AudioClip track1;
	public static bool startsoundbool;
	public static bool startsound1bool;
	public static bool startsound2bool;
	public bool sound1;	
	
	void Start () {
	startsoundbool=false;
	startsound1bool=false;
	startsound2bool=false;
	// Cleared here so aiming stays off until delay2 sets it at the end of the chain.
	SniperScript.aimtrue=false;
		Invoke("delay12",2.2f);
	}
	
	void Update () {
		
		{
		
		
			// The flag is cleared right after playing, so each time it is raised only one clip
			// plays, not one per frame.
			if(smoke.track==true)
			{
				audio.PlayOneShot(track,2f);
				smoke.track=false;
			}
			if(Spotter1.sound==true)
			{
				audio.PlayOneShot(track1,2f);
				Spotter1.sound=false;
			}
		}
	
	}
	
public void delay()
{
	startsound1bool=true;
	startsoundbool=false;
	if(startsound1bool==true)
	{
	audio.PlayOneShot(startSound1,2f);
	CancelInvoke("delay");
	Invoke("delay1",2.8f);
	}
}
	public void delay12()
	{
	startsoundbool=true;
	if(startsoundbool==true)
	{
	audio.PlayOneShot(startSound,2f);
	CancelInvoke("delay12");
	Invoke("delay",3f);
	}

	}
	public void delay1()
{
	startsound2bool=true;
	startsound1bool=false;
	if(startsound2bool==true)
	{
	audio.PlayOneShot(startSound2,2f);
		Invoke("delay2",3.7f);
		Invoke("delay22",3.7f);
	CancelInvoke("delay1");
	}
}
	public void delay2()
	{
	SniperScript.aimtrue=true;
		CancelInvoke("delay2");
}
	public void delay22()
	{
	startsound2bool=false;
	}
}
