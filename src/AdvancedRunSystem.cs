/*
 * While useBackwards is set, plays the run animation forward when Left Shift is pressed and
 * backward at 0.7 speed when it is released.
 */
using UnityEngine;

[System.Serializable]
public class AdvancedRunSystem : MonoBehaviour
{

    public string AnimName = "Run";

    private int resetTime = 15;
    public bool useBackwards = true;

    public virtual void Update()
    {

        if (useBackwards)
        {
            // AD FORWARDS ANIMATION
            if (Input.GetKeyDown(KeyCode.LeftShift))
            {
                animation[AnimName].speed = 1;
                animation[AnimName].time = resetTime;
                animation.Play(AnimName);
            }

            // REVERSE ANIMATION
            if (Input.GetKeyUp(KeyCode.LeftShift))
            {
                animation[AnimName].speed = -0.7f;
                // The time reached is truncated to whole seconds and saved so the next press
                // resumes from there; before any release it is 15.
                resetTime = (int)animation[AnimName].time;
                // Reverse playback starts from the clip's end, not from the point the forward run
                // reached.
                animation[AnimName].time = animation[AnimName].length;
                animation.Play(AnimName);
            }
        }
    }

    public virtual void Main()
    {
    }
}
