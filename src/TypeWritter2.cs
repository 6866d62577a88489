/*
 * Types out four lines of dialogue one character at a time while soundManager2's static flags are
 * on, one flag per line. Update moves count through 0, 2, 3 and 4 and back to 0, switching each
 * line's marker object on in turn. Every 0.05 s it extends each active message by one character
 * until it matches its output. OnGUI draws every message whose flag is on, all in the same
 * rectangle with custom style 1, so lines whose flags are on together overlap.
 */
using UnityEngine;

[System.Serializable]
public class TypeWritter2 : MonoBehaviour {
	public AudioClip startSound; 
    /// <summary>
    /// Revealed prefixes of output to output3. They start null, so the first tick after a flag
    /// turns on always reveals one character.
    /// </summary>
    string msg01;
    string msg02;
    public GameObject typing;
    public GameObject typing1;
    public GameObject typing2;
    public GameObject typing3;
    string msg03;
    string msg04;
    /// <summary>
    /// Steps 0, 2, 3, 4 and back to 0. A marker turns on only when count holds the value just
    /// before its own, so the markers appear in order. It starts at the Inspector value.
    /// </summary>
    public int count;
    string output = "spotter:\nstay down i am in position.";
    string output1 = "spotter:\nEliminate the target at my 12 o'clock.";
    string output2 = "Sniper :\nYou are good to go.";
    string output3 = "spotter:\nI am in position clear the area.";
    int pos = 0;
    int pos1 = 0;
    int pos2 = 0;
    int pos3 = 0;
    /// <summary>
    /// Time of the last reveal for each line. Starting at 0, the first character appears once
    /// Time.time passes 0.05 s.
    /// </summary>
    public float currentTime = 0;
    public float currentTime1 = 0;
    public float currentTime2 = 0;
    public float currentTime3 = 0;

    public GUISkin guiSkin;
	
	public void Start () {
		typing.SetActive(false);
        typing1.SetActive(false);
        typing2.SetActive(false);
        typing3.SetActive(false);
	}
	public void Update () {
        if (soundManager2.startsoundbool == true)
        {
            if (count == 0)
            {
                typing.SetActive(true);
                count = 2;
            }
            // Adds at most one character per frame. Example: "Sniper :\nYou are good to go." takes
            // about 1.4 s at 60 fps and longer when frames are slower than 0.05 s.
            if (Time.time >= currentTime + 0.05f)
            {
                if (msg01 != output)
                {
                    pos += 1;
                    currentTime = Time.time;
                    // pos is never reset, so if the flag turns off and on again the full line
                    // shows immediately.
                    msg01 = output.Substring(0, pos);
                }
            }
        }
        else typing.SetActive(false);

        if (soundManager2.startsound1bool == true)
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

        if (soundManager2.startsound2bool == true)
        {
            if (count == 3)
            {
                typing2.SetActive(true);
                count = 4;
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

        if (soundManager2.startsound3bool == true)
        {
            if (count == 4)
            {
                typing3.SetActive(true);
                // Resets count to 0, so the first marker can switch on again if startsoundbool is
                // set later.
                count = 0;
            }
            if (Time.time >= currentTime3 + 0.05f)
            {
                if (msg04 != output3)
                {
                    pos3 += 1;
                    currentTime3 = Time.time;
                    msg04 = output3.Substring(0, pos3);
                }
            }
        }
        else typing3.SetActive(false);
	}

    public void OnGUI() {

        GUI.skin = guiSkin;
        // At 1920 pixels wide this gives font size 50. The nonzero fixed width and height, about
        // 1066.7 by 640, replace the Rect's size.
        guiSkin.customStyles[1].fontSize = Screen.width / 38;
        guiSkin.customStyles[1].fixedWidth = Screen.width / 1.8f;
        guiSkin.customStyles[1].fixedHeight = Screen.width / 3.0f;


        if (soundManager2.startsoundbool == true)
        GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), msg01, guiSkin.customStyles[1]);
        if (soundManager2.startsound1bool == true)
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), msg02, guiSkin.customStyles[1]);
        if (soundManager2.startsound2bool == true)
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), msg03, guiSkin.customStyles[1]);
        if (soundManager2.startsound3bool == true)
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), msg04, guiSkin.customStyles[1]); 
    }

}
