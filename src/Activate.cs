/*
 * Turns an ApplyDamage message into an Action message sent to GO, with no error if GO has no
 * receiver.
 */
using UnityEngine;

[System.Serializable]
public class Activate : MonoBehaviour
{

    public GameObject GO;

    public virtual void ApplyDamage()
    {
        Action();
    }

    public virtual void Action()
    {
        GO.SendMessage("Action", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Main()
    {
    }

}
