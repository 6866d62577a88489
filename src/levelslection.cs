/*
 * Shows a paged level-selection screen drawn with immediate-mode GUI. Start captures the screen
 * size and puts counter on page 0. On every GUI pass, OnGUI redraws the background, the preview
 * for the current page, and the back, play and arrow buttons, each placed as a fraction of that
 * captured size. Pages 1 to 4 open only when PlayerPrefs holds "true" under the previous level's
 * cleared key; otherwise a locked overlay takes the place of the play button. The arrow buttons
 * move counter between 0 and 4, and b hides the forward arrow on the last page.
 */
using UnityEngine;
using System.Collections;

public class levelslection : MonoBehaviour
{
public Texture2D LoadTex1;
public Texture2D LoadTex2;
public Texture2D LoadTex3;
public Texture2D LoadTex4;
public Texture2D LoadTex5;
public Texture2D LoadTex6;
public Texture2D LoadTex7;
public Texture2D LoadTex8;
public Texture2D LoadTex9;
public Texture2D LoadTex10;
public Texture2D LoadTex11;

 /// <summary>
 /// FixedUpdate adds 0.2 to loadTime on each physics step and raises loadValue by one each time
 /// loadTime reaches 3, so loadValue grows by one about every 15 fixed steps.
 /// </summary>
 public int loadValue=1;
public float loadTime;
 /// <summary>
 /// Screen size is read once in Start, so every rect below is a fraction of that size.
 /// </summary>
 private float SH;
private float SW;
public GUISkin skins;
/// <summary>
/// Current page, from 0 to 4. Pages 1 to 4 load build index counter+2 (3, 4, 5 and 6), while page 0
/// loads "LEVEL1FINAL" by name.
/// </summary>
public int counter;

public Texture LevelLocked;
public Texture LockedMessage;

public Texture uLevel1;
public Texture uLevel11;
public Texture uLevel2;
public Texture uLevel3;
public Texture uLevel4;
public Texture uLevel5;
public Texture Level1;
public Texture Level2;
public Texture Level3;
public Texture Level4;
public Texture Level5;
public Texture nextbutton;
public AsyncOperation async; 
 /// <summary>
 /// While true, the forward arrow is drawn; OnGUI clears it on page 4 and the back arrow sets it
 /// again.
 /// </summary>
 public bool b= true;
 
 public static bool wait1;

 void Start ()
 {
// With a 1280x720 screen, the centred preview rect used below comes out as x 256, y 216, width
// 768, height 360.
SH = Screen.height;
SW = Screen.width;
																		
PlayerPrefs.SetInt("menuscene",0);
counter=0;
PlayerPrefs.SetInt("LoadLevel",1);
Debug.Log (PlayerPrefs.GetInt("LoadFromLevelSelection"));
 }
 public AudioClip buttonClick;




 void Update ()
 {
	
 }
 void XYZ ()
 {

 }
 
 void  FixedUpdate ()
  {
	 loadTime+=.2f;
	 if(loadTime>=3)
 {
 loadValue+=1;
loadTime=0;
	}
  }


 void OnGUI ()
 {
 	// The background is drawn first on every pass because later GUI calls paint over earlier ones,
 	// which keeps the page content on top.
 	GUI.DrawTexture(new Rect(0,0,SW, SH),uLevel11);
	if(counter==0)
{

GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel1);
// The back button sits in the bottom-left corner and loads build index 0. The click sound is
// requested after the load call, and only when "SoundOn" is exactly "True" with a capital T.
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 

{
Application.LoadLevel(0);
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

}

// Level 1 needs no unlock key; its play button sets "LoadFromLevelSelection" to 0 and starts an
// asynchronous load of the scene by name.
if (GUI.Button( new Rect( SW*0.73f, SH*0.87f,SW*0.25f,SH*0.11f),"",skins.customStyles[9])) 
{
PlayerPrefs.SetInt("LoadFromLevelSelection",0);
Application.LoadLevelAsync("LEVEL1FINAL");
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick,2);

}
}
	if(counter==1)
{
 	GUI.DrawTexture(new Rect(0,0,SW, SH),uLevel11);
 // The key is compared with lowercase "true", so any other stored value, or no stored value, keeps
 // this page locked.
 if(PlayerPrefs.GetString("level1cleared")=="true")
{

GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel2);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 
{

 Application.LoadLevel(0);
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);
 }

if (GUI.Button( new Rect( SW*0.73f, SH*0.87f,SW*0.25f,SH*0.11f),"",skins.customStyles[9])) 
 
 {
     // Starts the large Android activity indicator just before the synchronous load of build index
     // 3.
     StartCoroutine(Load());
Application.LoadLevel(3);

if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

  }
}
else
{

// On a locked page, the level title strip runs along the top, there is no play button, and the
// locked message is drawn over the preview.
GUI.DrawTexture(new Rect(SW*0.0008f, SH *0.0005f,SW*1, SH*1),LevelLocked);
GUI.DrawTexture(new Rect(SW*0.001f, SH *0.02f,SW*1, SH*0.16f),Level2);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 
{

 Application.LoadLevel(0);
 if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot
(buttonClick, 2);

}
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel2);
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),LockedMessage);
}
}
	if(counter==2)
{
 	GUI.DrawTexture(new Rect(0,0,SW, SH),uLevel11);
 if(PlayerPrefs.GetString("level2cleared")=="true")
{

GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel3);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 

 {
 Application.LoadLevel(0);
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

  }

if (GUI.Button( new Rect( SW*0.73f, SH*0.87f,SW*0.25f,SH*0.11f),"",skins.customStyles[9]))
 
 {
 
 StartCoroutine(Load());
Application.LoadLevel(4);
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);
        
}
}
else
{


GUI.DrawTexture(new Rect(SW*0.001f, SH *0.02f,SW*1, SH*0.16f),Level3);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 

 {
 
 Application.LoadLevel(0);
 if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

 }
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel3);
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),LockedMessage);
}
}
	if(counter==3)
{
 	GUI.DrawTexture(new Rect(0,0,SW, SH),uLevel11);
 if(PlayerPrefs.GetString("level3cleared")=="true")
{

GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel4);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 
{

 Application.LoadLevel(0);
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);
 }

if (GUI.Button( new Rect( SW*0.73f, SH*0.87f,SW*0.25f,SH*0.11f),"",skins.customStyles[9])) 
  
  {
     StartCoroutine(Load());

Application.LoadLevel(5);
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel4);
        
}
}
else
{


GUI.DrawTexture(new Rect(SW*0.001f, SH *0.02f,SW*1, SH*0.16f),Level4);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 
{

 Application.LoadLevel(0);
 if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

  }
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel4);
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),LockedMessage);
}
}
	if(counter==4)
{
 	GUI.DrawTexture(new Rect(0,0,SW, SH),uLevel11);
 if(PlayerPrefs.GetString("level4cleared")=="true")
{

GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel5);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 
{

 Application.LoadLevel(0);
 if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

 }

if (GUI.Button( new Rect( SW*0.73f, SH*0.87f,SW*0.25f,SH*0.11f),"",skins.customStyles[9]))
 
 {
 Application.LoadLevel(6);
 if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

 GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel5);
        
}
}
else
{


GUI.DrawTexture(new Rect(SW*0.001f, SH *0.02f,SW*1, SH*0.16f),Level5);
if (GUI.Button( new Rect( SW*0.018f, SH*0.87f,SW*0.25f,SH*0.11f) ,"",skins.customStyles[11])) 

 {
 
 Application.LoadLevel(0);
 if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);

  }
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),uLevel5);
GUI.DrawTexture(new Rect(SW*0.2f,SH*0.3f,SW*0.6f, SH*0.5f),LockedMessage);
}
}
// On page 4, b is cleared before it is tested, so the forward arrow disappears.
if(counter==4)
b=false;
if(b)
{

if(GUI.Button(new Rect(SW*0.89f,SH*0.4f,SW*0.08f,SH*0.23f),"",skins.customStyles[8]))

{
counter=counter+1;
print("counter:"+counter);
// Caps counter at 4, the last page.
if(counter==5)
counter=4;
  if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);
  }
}
// Page 0 has no back arrow; returning here ends this GUI pass.
if(counter==0)
return;
	
// The back arrow re-enables the forward arrow and steps back one page; a result below 0 sends the
// player to build index 0.
if(GUI.Button(new Rect(SW*0.028f,SH*0.4f,SW*0.08f,SH*0.23f),"",skins.customStyles[10]))

{
b=true;
print("counter:"+counter);
 counter=counter-1;
if(PlayerPrefs.GetString("SoundOn")=="True")
audio.PlayOneShot(buttonClick, 2);
  if(counter<0)
  {
  Application.LoadLevel(0);
}
 }
}

/// <summary>
/// Sets and starts the platform activity indicator, then yields once; each caller loads its scene
/// synchronously right after starting this coroutine.
/// </summary>
IEnumerator Load ()
     {
Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
Handheld.StartActivityIndicator ();
  yield return new  WaitForSeconds(0);

}
	
	
	
 }
