/*
 * Plays a timed chain of intro clips using Invoke. startSound plays at 2.5 s, startSound1 at 8.7 s
 * and startSound2 at 15.4 s. At 18.4 s the spotlight is enabled and SniperScript.aimtrue is set.
 * The static flags mark the current clip and are cleared in Start.
 */
using UnityEngine;

[System.Serializable]
public class soundManager : MonoBehaviour {

	public AudioClip startSound;
	public AudioClip startSound1;
	public AudioClip startSound2;
	public AudioClip startSound3;
	public AudioClip startSound4;
	public static bool startsoundbool;
	public static bool startsound1bool;
	public static bool startsound2bool;
	public bool sound1;	
	/// <summary>
	/// Hidden in Start until delay2 runs at the end of the chain.
	/// </summary>
	public GameObject spotlight;
	
	
	void Start () {
		startsoundbool=false;
		startsound1bool=false;
		startsound2bool=false;
		spotlight.SetActive(false);
		Invoke("delay12",2.5f);
	}
	
	void Update () {
	
	}
	
public void delay()
{
	startsound1bool=true;
startsoundbool=false;
	if(startsound1bool==true)
	{
	audio.PlayOneShot(startSound1,2f);
	CancelInvoke("delay");
	Invoke("delay1",6.7f);
	}
}
	public void delay12()
	{
	startsoundbool=true;
if(startsoundbool==true)
	{
	audio.PlayOneShot(startSound,2f);
	CancelInvoke("delay12");
	Invoke("delay",6.2f);
	}

	}
	public void delay1()
{
	startsound2bool=true;
	startsound1bool=false;
	if(startsound2bool==true)
	{
	audio.PlayOneShot(startSound2,2f);
		Invoke("delay2",3.0f);
		Invoke("delay22",3.0f);
	CancelInvoke("delay1");
	}
}
	public void delay2()
	{
	SniperScript.aimtrue=true;
	spotlight.SetActive(true);
}
	public void delay22()
	{
	startsound2bool=false;
	}
}
