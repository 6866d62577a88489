/*
 * Draws the same 21-band timer ring as circleMotion in an 80 by 80 box at (20, 80), but timed by
 * levelslection.wait1. Update adds frame time to seconds, and OnGUI picks the texture for the band
 * that value falls in. No pause flag is checked, and nothing outside this component is changed.
 */
using UnityEngine;

public class circleMotion1 : MonoBehaviour {

	// Use this for initialization
	
	public float seconds;
	
	/// <summary>
	/// Band order follows the numbers, circle through circle20, so circle4 fills 40.2 to 50.1 and
	/// circle5 fills 50.2 to 60.1, even though circle5 is declared first.
	/// </summary>
	public Texture circle;
	public Texture circle1;
	public Texture circle2;
	public Texture circle3;
	public Texture circle5;
	public Texture circle4;
	public Texture circle6;
	public Texture circle7;
	public Texture circle8;
	public Texture circle9;
	public Texture circle10;
	public Texture circle11;
	public Texture circle12;
	public Texture circle13;
	public Texture circle14;
	public Texture circle15;
	public Texture circle16;
	public Texture circle17;
	public Texture circle18;
	public Texture circle19;
	public Texture circle20;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// seconds counts real time, once a frame, only while levelslection.wait1 is true, so frames
	// before the wait do not count toward the ring. It is never reset.
	if( levelslection.wait1 == true)
	seconds = seconds + Time.deltaTime;
	
	}
	
	/// <summary>
	/// OnGUI can run several times a frame, but it only reads seconds, so every call in a frame
	/// draws the same texture.
	/// </summary>
	void OnGUI(){
	
	// Example: wait1 true for 35 s gives seconds 35, inside 30.2 to 40.1, so circle3 shows. If
	// wait1 goes false the ring vanishes, and when wait1 returns the count resumes from 35. Values
	// below 1 or such as 10.15 fall between bands and draw nothing.
	if( levelslection.wait1 == true){
	
	// While levelslection.wait1 is true, the band for seconds is drawn. The bands match
	// circleMotion, and nothing is drawn past 210.1.
	if (seconds >= 1 && seconds <= 10.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle);
	else if	(seconds >= 10.2f && seconds <= 20.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle1);
	else if (seconds >= 20.2f && seconds <= 30.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle2);
	else if(seconds >= 30.2f && seconds <= 40.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle3);
	else if(seconds >= 40.2f && seconds <=50.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle4);
	
	else if (seconds >= 50.2f && seconds <= 60.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle5);
	else if (seconds >= 60.2f && seconds <= 70.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle6);
	else if (seconds >= 70.2f && seconds <= 80.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle7);
	
	else if (seconds >= 80.2f && seconds <= 90.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle8);
	else if (seconds >= 90.2f && seconds <= 100.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle9);
	else if(seconds >= 100.2f && seconds <=110.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle10);
	
	else if (seconds >= 110.2f && seconds <= 120.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle11);
	else if (seconds >= 120.2f && seconds <= 130.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle12);
	else if (seconds >= 130.2f && seconds <= 140.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle13);
	else if (seconds >= 140.2f && seconds <= 150.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle14);
	
	else if (seconds >= 150.2f && seconds <= 160.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle15);
	else if (seconds >= 160.2f && seconds <= 170.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle16);
	else if (seconds >= 170.2f && seconds <= 180.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle17);
	
	else if (seconds >= 180.2f && seconds <= 190.1f)
	GUI.DrawTexture(new Rect(20f,  80f, 80f, 80f), circle18);
	else if (seconds >= 190.2f && seconds <= 200.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle19);
	else if(seconds >= 200.2f && seconds <=210.1f)
	GUI.DrawTexture(new Rect(20f, 80f, 80f, 80f), circle20);
	}
	
	}
}
