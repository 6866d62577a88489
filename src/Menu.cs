/*
 * Draws the main menu with Unity's immediate-mode GUI and stores the music and sound preferences
 * in PlayerPrefs as the strings "True" and "False". Start normalizes both keys. Update toggles the
 * quit panel on Escape and applies the music flag to the global listener volume each frame. OnGUI
 * picks the help, main, quit or settings panel from three booleans. When the settings panel writes
 * a flag, Update applies it on the next frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour {
    /// <summary>
    /// While true, OnGUI draws only the help image and skips every other panel.
    /// </summary>
    public bool ishelpButtonClick;
    public Texture helpText;
    public Texture musicOnText;
    public Texture musicOffText;

    public Texture texShare;
    public Texture texApp;

    /// <summary>
    /// Captured once in Start, so every button below keeps this size if the
    /// screen resolution changes later. The full-screen backgrounds read Screen.width and
    /// Screen.height live instead. On 1280x720 the share button sits at x 768, y 316.8 and is 435.2
    /// by 72.
    /// </summary>
    private float SW;
    private float SH;

    public Texture texSoundOn;
    public Texture back;
    public Texture texSoundOff;
    public Texture texQuit;
    public AudioClip buttonClick;
    public Texture closebtn;
    /// <summary>
    /// The main buttons are drawn only while both this and isQuit are false. If both are true, the
    /// quit panel is drawn first and the settings panel is drawn over it.
    /// </summary>
    public bool settingbool;
    public bool isQuit;
    public GameObject MenuAudio;
    private Rect rectTryMe;
    
    public GUISkin mySkin;
    public Texture setting;
    bool istexTryMe = true;

    void Start()
    {
        SW = Screen.width;
        SH = Screen.height;
        // The square's side is 25.6% of the screen height and it sits in the bottom-left corner.
        // On a 720-pixel-high screen it is 184.32 square at y 535.68.
        rectTryMe = new Rect(0, Screen.height-Screen.height*0.256f, (Screen.height*0.256f), (Screen.height*0.256f));
        // GetString returns an empty string for a missing key, so on a first run both flags become
        // "True". Any value other than "False" is rewritten as "True".
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
          
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
          
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    void onModuleFailedEvent() { loadDisplayAd(); }

    void loadDisplayAd()
    {
    }

    void Update()
    {
        // Escape toggles the panel, so a second press closes it. The main buttons stay hidden
        // while it is open.
        if (Input.GetKeyDown(KeyCode.Escape))
            isQuit = !isQuit;


        // Volume 0 silences every sound, including the button clicks below. A value other than
        // exactly "True" or "False" leaves the volume unchanged.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            PlayerPrefs.SetString("MusicOn", "True");
            AudioListener.volume = 1;
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
            AudioListener.volume = 0;



    }

    void OnGUI() {
        GUI.skin = mySkin;

        if (ishelpButtonClick == true) {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), helpText);
         
            // The invisible button covers the same full-screen rectangle as the image, so a click
            // anywhere dismisses the help.
            if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "", mySkin.customStyles[0]))
            {
                ishelpButtonClick = false;
            }
        }

        else
        {

            if (isQuit == false && settingbool == false)
            {

                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back);

                // The four main buttons share x 0.60 and width 0.34. They stack at y 0.2, 0.32,
                // 0.44 and 0.56 of the captured height, each 0.1 high with a 0.02 gap.
                if (GUI.Button(new Rect(SW * 0.60f, SH * 0.44f, SW * 0.34f, SH * 0.1f), "", mySkin.customStyles[5]))
                {

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);

                    // In the Windows editor the click only plays the sound and opens no browser.
                    if (Application.platform != RuntimePlatform.WindowsEditor)
                        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.gdaytech.mountain.sniper.reloaded");
                }

                if (GUI.Button(new Rect(SW * 0.60f, SH * 0.2f, SW * 0.34f, SH * 0.1f), "", mySkin.customStyles[4]))
                {
                    // The coroutine shows the activity indicator before LoadLevel replaces the
                    // scene with build index 1.
                    StartCoroutine(Load());
                    Application.LoadLevel(1);

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                }
                if (GUI.Button(new Rect(SW * 0.60f, SH * 0.32f, SW * 0.34f, SH * 0.1f), "",
                                   mySkin.customStyles[8]))
                {

                    ishelpButtonClick = true;

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                }

                if (GUI.Button(new Rect(SW * 0.60f, SH * 0.56f, SW * 0.34f, SH * 0.1f), "", mySkin.customStyles[6]))
                {
                    if (Application.platform != RuntimePlatform.WindowsEditor)
                        Application.OpenURL("https://play.google.com/store/apps/developer?id=ZalleRia+Tech");

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                }


                // This is the small top-right button. On 1280x720 it sits at x 1113.6, y 21.6 and
                // is 76.8 by 59.04.
                if (GUI.Button(new Rect(SW * 0.87f, SH * 0.03f, SW * 0.06f, SH * 0.082f), "", mySkin.customStyles[7]))
                {
                    settingbool = true;

                    if (Application.platform != RuntimePlatform.WindowsEditor)
                        settingbool = true;

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);

                }

            }

          


            if (isQuit == true)
            {
                // Unlike the other backgrounds, this one uses the size captured in Start.
                GUI.DrawTexture(new Rect(0, 0, SW, SH), texQuit);

               
                if (GUI.Button(new Rect(SW * 0.27f, SH * 0.33f, SW * 0.42f, SH * 0.12F), "", mySkin.customStyles[17]))
                { // rate us

                    // No editor check guards this call, unlike the share and store buttons.
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.gdaytech.mountain.sniper.reloaded");
                }



                if (GUI.Button(new Rect(SW * 0.27f, SH * 0.53f, SW * 0.42f, SH * 0.12F), "", mySkin.customStyles[18]))
                    Application.Quit();

            }


            if (settingbool == true)
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), setting);
                if (GUI.Button(new Rect(SW * 0.78f, SH * 0.8f, SW * 0.2F, SH * 0.1F), "", mySkin.customStyles[11]))
                {
                    settingbool = false;
                    if (Application.platform != RuntimePlatform.WindowsEditor)
                        settingbool = false;

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                }


                // The texture shows the current state, and a click flips the flag and saves it at
                // once. For example, with "True" the on texture is drawn, a click stores "False",
                // and Update mutes the listener on the next frame.
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    if (GUI.Button(new Rect(SW * 0.5f, SH * 0.63f, SW * 0.12f, SH * 0.15f), musicOnText, mySkin.customStyles[0]))
                    {
                        PlayerPrefs.SetString("MusicOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(SW * 0.5f, SH * 0.63f, SW * 0.12f, SH * 0.15f), musicOffText, mySkin.customStyles[0]))
                    {
                        PlayerPrefs.SetString("MusicOn", "True");
                        PlayerPrefs.Save();
                    }

                }

                // This flag only gates the click sound that each button plays. The listener volume
                // ignores it.
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    if (GUI.Button(new Rect(SW * 0.5f, SH * 0.48f, SW * 0.12f, SH * 0.15f), texSoundOn, mySkin.customStyles[0]))
                    {
                        PlayerPrefs.SetString("SoundOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(SW * 0.5f, SH * 0.48f, SW * 0.12f, SH * 0.15f), texSoundOff, mySkin.customStyles[0]))
                    {
                        PlayerPrefs.SetString("SoundOn", "True");
                        PlayerPrefs.Save();
                    }
                }
            }

        }





    }

    /// <summary>
    /// Each load replaces the texture assigned in the inspector. A name not found under a Resources
    /// folder gives null.
    /// </summary>
    void LoadMyResources()
    {

        musicOnText = (Texture)Resources.Load("Music_On_Btn", typeof(Texture));
        musicOffText = (Texture)Resources.Load("Music_Off_Btn", typeof(Texture));

        texSoundOn = (Texture)Resources.Load("Sound_On_Btn", typeof(Texture));

        texSoundOff = (Texture)Resources.Load("Sound_Off_Btn", typeof(Texture));
        texQuit = (Texture)Resources.Load("exit_bg", typeof(Texture));


    }

    /// <summary>
    /// Starts the large handheld activity indicator and then yields once. The coroutine stops
    /// nothing itself.
    /// </summary>
    IEnumerator Load()
    {

        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0.0f);

    }

    void Main()
    {
    }

}
