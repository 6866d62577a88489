using UnityEngine;

[System.Serializable]
public class soundManager3 : MonoBehaviour {

	public AudioClip startSound;
	public AudioClip startSound1;
	public AudioClip startSound2;
	public static bool startsoundbool;
	public static bool startsound1bool;
	public static bool startsound2bool;

	/// <summary>
	/// Three-line chain for TypeWritter3: 2.2 s, then 4.1 s, 4.5 s and 3.3 s, each gap the time its
	/// line takes to type plus 1.5 s, so aiming opens at 14.1 s. Aiming is switched off first.
	/// </summary>
	void Start () {
		startsoundbool=false;
		startsound1bool=false;
		startsound2bool=false;
		SniperScript.aimtrue=false;
		Invoke("delay12",2.2f);
	}

	public void delay12()
	{
		startsoundbool=true;
		audio.PlayOneShot(startSound,2f);
		Invoke("delay",4.1f);
	}
	public void delay()
	{
		startsound1bool=true;
		startsoundbool=false;
		audio.PlayOneShot(startSound1,2f);
		Invoke("delay1",4.5f);
	}
	public void delay1()
	{
		startsound2bool=true;
		startsound1bool=false;
		audio.PlayOneShot(startSound2,2f);
		Invoke("delay2",3.3f);
		Invoke("delay22",3.3f);
	}
	public void delay2()
	{
		SniperScript.aimtrue=true;
	}
	public void delay22()
	{
		startsound2bool=false;
	}
}
