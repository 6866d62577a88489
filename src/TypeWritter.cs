/*
 * Types out three lines of dialogue one character at a time while the matching static flags on
 * soundManager are on. Each line has its own marker object, reveal position and timer. Update
 * moves count through 0, 2 and 3 so the markers switch on in that order, and every 0.05 s it grows
 * each active message by one character. OnGUI draws each message whose flag is on, all in one
 * rectangle with custom style 0.
 */
using UnityEngine;

[System.Serializable]
public class TypeWritter : MonoBehaviour {
	public AudioClip startSound; 
    /// <summary>
    /// Revealed prefixes of the three outputs. They start null, so the first tick always sees a
    /// difference and reveals one character.
    /// </summary>
    string msg01 ;
    string msg02 ;
    string msg03 ;
    string output = "Spotter:\n I expect tight security in the compound.\nClear the Area First.";
    string output1 = "Sniper:\n Stay away from search light.\nI repeat stay away from search light.";
    string output2 = "Spotter:\n ok then Give him a good night sleep";
    public GameObject typing;
    public GameObject typing1;
    public GameObject typing2;
    /// <summary>
    /// Steps 0, 2, 3 and back to 0, and each marker switches on only when count holds its value. As
    /// a public field it starts at the Inspector value.
    /// </summary>
    public int count;
    int pos = 0;
    int pos1 = 0;
    int pos2 = 0;
    /// <summary>
    /// Time of the last reveal for each line. Starting at 0, the first character appears once
    /// Time.time reaches 0.05 s.
    /// </summary>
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
        if (soundManager.startsoundbool == true)
        {
            if (count == 0)
            {
                typing.SetActive(true);
                count = 2;
            }
            // Adds at most one character per frame: at 60 fps a 40-character line takes about 2 s,
            // while below 20 fps it grows by one per frame. pos never resets, so if the flag drops
            // and returns, the whole line shows at once.
            if (Time.time >= currentTime + 0.05f)
            {
                if (msg01 != output)
                {
                    pos += 1;
                    currentTime = Time.time;
                    msg01 = output.Substring(0, pos);
                }
            }
        }
        else typing.SetActive(false);

        if (soundManager.startsound1bool == true)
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

        if (soundManager.startsound2bool == true)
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
        // The font size uses integer division, so 1920 pixels wide gives 50. Nonzero fixedWidth
        // and fixedHeight override the Rect's size, here about 1066.7 by 640.
        guiSkin.customStyles[0].fontSize = Screen.width / 38;
        guiSkin.customStyles[0].fixedWidth = Screen.width / 1.8f;
        guiSkin.customStyles[0].fixedHeight = Screen.width / 3.0f;

        if(soundManager.startsoundbool == true)
        GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), msg01, guiSkin.customStyles[0]);
        if (soundManager.startsound1bool == true)
        GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), msg02, guiSkin.customStyles[0]);
        if (soundManager.startsound2bool == true)
        GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), msg03, guiSkin.customStyles[0]);
    }

}
