/*
 * Only stores destination transforms and a Player reference; it has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class PlayerSpawner : MonoBehaviour
{

    public Transform[] destination;
    public GameObject Player;

    public virtual void Main()
    {
    }

}
