/*
 * Reveals briefing lines one character at a time as captions, each tied to a static flag on
 * soundManager3. Update grows msg01, msg02 and msg03 from output, output1 and output2, and turns
 * each typing object on while its flag is set and off when it is not. OnGUI draws every message
 * whose flag is set, all in the same box near the bottom left. count steps 0, 2, 3, 4, so typing1
 * and typing2 switch on only after the line before them has started.
 */
using UnityEngine;

public class TypeWritter3 : MonoBehaviour{

string output = "base:\n" + "lieutaunent Alex you are on a one man mission.";
string output1 = "base:\n" + "Kill all the paratroopers before the touch the ground.";
string output2 = "Sniper :\n" + "lets have a dinner at home.";
string output3 = "spotter:\n" + "I am in position clear the area.";

public AudioClip startSound;

string msg01 = "";
string msg02 = "";

public GameObject typing;
public GameObject typing1;
public GameObject typing2;

string msg03 = "";
string msg04 = "";
public int count = 0;

 private int pos = 0;
 private int pos1 = 0;
 private int pos2 = 0;
 private int pos3 = 0;


public float currentTime = 0.0f;
public float currentTime1 = 0.0f;
public float currentTime2 = 0.0f;
public float currentTime3 = 0.0f;

public GUISkin guiSkin;
     void Start() {

		typing.SetActive(false);
		 typing1.SetActive(false);
		 typing2.SetActive(false);
		

		}

	void Update() {
		if(soundManager3.startsoundbool == true)
		{ 
		
	if( count == 0)
	  
	  {
		 typing.SetActive(true);
		 count =2;
	   }

	  // A character is added at most every 0.05 s, and currentTime moves only when one is added,
	  // so a 40-character line takes about 2 s at 20 fps or more.
	  if(Time.time >= currentTime + 0.05f )
		 {
      
          
	  	// Once msg01 equals output, the line stops growing, so pos never passes the length of
	  	// output.
	  	if(msg01 != output)
		{
		pos++;
        currentTime = Time.time;
        msg01 = output.Substring(0,pos);
      }
      
		}
		
		
		}
		else{
		typing.SetActive(false);
		}
		if(soundManager3.startsound1bool == true)
		{
		
			if( count == 2)
	  
	  {
		 typing1.SetActive(true);
		 count =3;
	   }
		
		if(Time.time >= currentTime1 + 0.05f )
		 {
      
          
	  	if(msg02 != output1)
		{
		pos1++;
        currentTime1 = Time.time;
        msg02 = output1.Substring(0,pos1);
      }
      
		}
		
		
		}
		else{
		
		
		typing1.SetActive(false);
		}
		
		if(soundManager3.startsound2bool == true)
		{
		
			if( count == 3)
	  
	  {
		 typing2.SetActive(true);
		 count =4;
	   }
		
			if(Time.time >= currentTime2 + 0.05f )
		 {
      
          
	  	if(msg03 != output2)
		{
		pos2++;
        currentTime2 = Time.time;
        msg03 = output2.Substring(0,pos2);
      }
      
		}
		
		
		}
		else{
	
	
			
			typing2.SetActive(false);
		}
		
	}
	
	void OnGUI(){
	
	GUI.skin = guiSkin;
	// These sizes are reset from the screen width on every GUI call: at 1920 px wide the font is
	// 50, and the box is about 1067 by 640.
	guiSkin.customStyles[0].fontSize = (int) (Screen.width/38.0f);
    guiSkin.customStyles[0].fixedWidth =   Screen.width/1.8f; 
	guiSkin.customStyles[0].fixedHeight =   Screen.width/3.0f; 
   
   if(soundManager3.startsoundbool == true){
   GUI.Label(new Rect(Screen.width*0.1f,Screen.height*0.75f, Screen.width*0.2f, Screen.height*0.2f),msg01,guiSkin.customStyles[0] );
   }
   
   if(soundManager3.startsound1bool == true){
   GUI.Label(new Rect(Screen.width*0.1f,Screen.height*0.75f, Screen.width*0.2f, Screen.height*0.2f),msg02,guiSkin.customStyles[0] );
   }
   
   
   if(soundManager3.startsound2bool == true){
   GUI.Label(new Rect(Screen.width*0.1f,Screen.height*0.75f, Screen.width*0.2f, Screen.height*0.2f),msg03,guiSkin.customStyles[0] );
   }
	
	}
}
