/*
 * Shows a timed series of loading images. FixedUpdate moves loadValue forward one step about every
 * 15 fixed steps. OnGUI draws the texture for the current loadValue in a strip near the bottom of
 * the screen. When loadValue reaches 9, OnGUI also calls Application.LoadLevel(2).
 */
using UnityEngine;

[System.Serializable]
public class Loading : MonoBehaviour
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
     public int loadValue=1;
     public float loadTime;

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
        // loadTime climbs by 0.2 per fixed step and reaches 3 after about 15 steps, roughly 0.3
        // seconds per image at a 0.02-second fixed step.
        loadTime += 0.2f;

        if (!(loadTime < 3))
        {
            // loadValue keeps rising past 11, and from then on nothing is drawn.
            loadValue++;
            loadTime = 0;
        }
    }

  

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // A lower GUI.depth draws on top, so 0 puts this above GUI scripts with positive depth.
        GUI.depth = 0;
        if (loadValue == 1)
        {
            // The rect starts at 40% of the width and 90% of the height, is half the screen wide
            // and a fifth tall, so its lower half falls below the screen. On 1920x1080 it sits at
            // (768, 972) and is 960 by 216.
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex1);
        }
        if (loadValue == 2)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex2);
        }
        if (loadValue == 3)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex3);
        }
        if (loadValue == 4)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex4);
       
        }
        if (loadValue == 5)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex5);
        }
        if (loadValue == 6)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex6);
       

        }
        if (loadValue == 7)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex7);

       

        }
        if (loadValue == 8)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex8);


        }
        if (loadValue == 9)
        {
			GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex9);
			
			
			
			
			// This runs on every OnGUI pass while loadValue is 9, so images 10 and 11 show only if
			// this object lasts long enough for loadValue to pass 9.
			Application.LoadLevel(2);
        }
        if (loadValue == 10)
        {
			GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex10);
		 }
		if (loadValue == 11)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.9f, Screen.width * 0.5f, Screen.height * 0.2f), LoadTex11);
		 }
    }

    public virtual void Main()
    {
    }

}
