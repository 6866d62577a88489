using UnityEngine;

[System.Serializable]
public class soundManager2 : MonoBehaviour {

	public AudioClip startSound;
	public AudioClip startSound1;
	public AudioClip startSound2;
	public AudioClip startSound3;
	public static bool startsoundbool;
	public static bool startsound1bool;
	public static bool startsound2bool;
	public static bool startsound3bool;

	/// <summary>
	/// Four-line chain for TypeWritter2: 2.2 s, then 3.3 s, 3.9 s, 2.9 s and 3.6 s, each gap the time
	/// its line takes to type plus 1.5 s, so aiming opens at 15.9 s. Aiming is switched off first so
	/// the player cannot aim during the briefing.
	/// </summary>
	void Start () {
		startsoundbool=false;
		startsound1bool=false;
		startsound2bool=false;
		startsound3bool=false;
		SniperScript.aimtrue=false;
		Invoke("delay12",2.2f);
	}

	public void delay12()
	{
		startsoundbool=true;
		audio.PlayOneShot(startSound,2f);
		Invoke("delay",3.3f);
	}
	public void delay()
	{
		startsound1bool=true;
		startsoundbool=false;
		audio.PlayOneShot(startSound1,2f);
		Invoke("delay1",3.9f);
	}
	public void delay1()
	{
		startsound2bool=true;
		startsound1bool=false;
		audio.PlayOneShot(startSound2,2f);
		Invoke("delay3",2.9f);
	}
	public void delay3()
	{
		startsound3bool=true;
		startsound2bool=false;
		audio.PlayOneShot(startSound3,2f);
		Invoke("delay2",3.6f);
		Invoke("delay22",3.6f);
	}
	public void delay2()
	{
		SniperScript.aimtrue=true;
	}
	public void delay22()
	{
		startsound3bool=false;
	}
}
