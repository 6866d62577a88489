/*
 * Types out three lines of dialogue the same way as TypeWritter, but driven by soundManager1's
 * static flags. Update moves count through 0, 2 and 3 so each marker object switches on in turn,
 * and adds one character to each active message every 0.05 s. OnGUI draws the messages whose flags
 * are on with custom style 1, at 0.12 of the width and 0.7 of the height.
 */
using UnityEngine;

[System.Serializable]
public class TypeWritter1 : MonoBehaviour {
	public AudioClip startSound; 
    string msg01 ;
    string msg02 ;
    string msg03 ;
    string output = "Spotter:\n are you in position";
    string output1 = "Sniper:\n oh yeah i am";
    string output2 = "Spotter:\n destroy the communcation tower 1st.";
    public GameObject typing;
    public GameObject typing1;
    public GameObject typing2;
    /// <summary>
    /// Steps 0, 2, 3 and back to 0, and a marker turns on only when count holds its value. It
    /// starts at the Inspector value.
    /// </summary>
    public int count;
    int pos = 0;
    int pos1 = 0;
    int pos2 = 0;
    public float currentTime = 0;
    public float currentTime1 = 0;
    public float currentTime2 = 0;

    public GUISkin guiSkin;
	
	public void Start () {
		typing.SetActive(false);
        typing1.SetActive(false);
        typing2.SetActive(false);
	}
	public void Update () {
        if (soundManager1.startsoundbool == true)
        {
            if (count == 0)
            {
                typing.SetActive(true);
                count = 2;
            }
            // One character at most per frame and per 0.05 s. Example: "Sniper:\n oh yeah i am"
            // shows in full after about a second at 60 fps.
            if (Time.time >= currentTime + 0.05f)
            {
                if (msg01 != output)
                {
                    pos += 1;
                    currentTime = Time.time;
                    // pos never resets, so a flag that drops and comes back shows the finished
                    // line at once.
                    msg01 = output.Substring(0, pos);
                }
            }
        }
        else typing.SetActive(false);

        if (soundManager1.startsound1bool == true)
        {
            if (count == 2)
            {
                typing1.SetActive(true);
                count = 3;
            }
            if (Time.time >= currentTime1 + 0.05f)
            {
                if (msg02 != output1)
                {
                    pos1 += 1;
                    currentTime1 = Time.time;
                    msg02 = output1.Substring(0, pos1);
                }
            }
        }
        else typing1.SetActive(false);

        if (soundManager1.startsound2bool == true)
        {
            if (count == 3)
            {
                typing2.SetActive(true);
                count = 0;
            }
            if (Time.time >= currentTime2 + 0.05f)
            {
                if (msg03 != output2)
                {
                    pos2 += 1;
                    currentTime2 = Time.time;
                    msg03 = output2.Substring(0, pos2);
                }
            }
        }
        else typing2.SetActive(false);
	}

    public void OnGUI() {

        GUI.skin = guiSkin;
        // At 1920 pixels wide this gives font size 50, and the fixed width and height of about
        // 1066.7 by 640 override the Rect's size.
        guiSkin.customStyles[1].fontSize = Screen.width / 38;
        guiSkin.customStyles[1].fixedWidth = Screen.width / 1.8f;
        guiSkin.customStyles[1].fixedHeight = Screen.width / 3.0f;

        if(soundManager1.startsoundbool == true)
        GUI.Label(new Rect(Screen.width * 0.12f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.2f), msg01, guiSkin.customStyles[1]);
        if (soundManager1.startsound1bool == true)
            GUI.Label(new Rect(Screen.width * 0.12f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.2f), msg02, guiSkin.customStyles[1]);
        if (soundManager1.startsound2bool == true)
            GUI.Label(new Rect(Screen.width * 0.12f, Screen.height * 0.7f, Screen.width * 0.2f, Screen.height * 0.2f), msg03, guiSkin.customStyles[1]); 
    }

}
