/*
 * Draws the shared kill count countt. Once Spotter.playerHealth is no longer positive, it saves
 * the count as bestscore and sets lead to 1 if the count matches or beats the stored best.
 */
using UnityEngine;
using System;

[Serializable]
public class kills : MonoBehaviour 
{


	public static int countt;
	int Best;
	public GUISkin guiSkin;
	void Start () {
		countt=0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		GUI.skin = guiSkin;		
		GUI.depth = 0;
		GUI.Label(new Rect(Screen.width*0.22f , Screen.height*0.122f , Screen.width*0.1f, Screen.height*0.1f), " "+countt, guiSkin.customStyles[0]);
		if(!(Spotter.playerHealth > 0))
		{
			if( countt >= PlayerPrefs.GetInt("bestscore") )
			{
				Best = countt;
				PlayerPrefs.SetInt ("bestscore", Best);
				PlayerPrefs.Save ();
				PlayerPrefs.SetInt ("lead", 1);
			}
		}
	}
}
