/*
 * Destroys this object one second after it collides with anything tagged EnemyMiddleEast, and logs
 * hit at the moment of contact.
 */
using UnityEngine;

[System.Serializable]
public class Oncoller : MonoBehaviour
{

    public virtual void Start()
    {
    }

    public virtual void Update()
    {

    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "EnemyMiddleEast")
        {
            Debug.Log("hit");
            Destroy(gameObject, 1);
        }
        

    }

    public virtual void Main()
    {
    }

}
