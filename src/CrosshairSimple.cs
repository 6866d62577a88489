/*
 * Draws the crosshair at half its texture size in the centre of the screen, in edit mode too,
 * except while Fire2 is held.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class CrosshairSimple : MonoBehaviour
{

    public Texture2D crosshair;

    public virtual void OnGUI()
    {
        int w = crosshair.width / 2;
        int h = crosshair.height / 2;
        // For a 64-pixel-wide texture on a 1920-wide screen, w is 32 and the left edge is 944.
        Rect position = new Rect((Screen.width - w) / 2, (Screen.height - h) / 2, w, h);

        if (!Input.GetButton("Fire2"))
            GUI.DrawTexture(position, crosshair);
    }

    public virtual void Main()
    {
    }
}
