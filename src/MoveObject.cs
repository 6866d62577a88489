/*
 * Moves the object back and forth between Lefttarget and Rightttarget at speed units per second,
 * with counter choosing the target: 1 for left, 2 for right.
 */
using UnityEngine;

[System.Serializable]
public class MoveObject : MonoBehaviour
{

    public Transform Lefttarget;
    public Transform Rightttarget;
    public float speed;
    public float step;
    public int counter;

    public MoveObject()
    {
    }

    public virtual void Start()
    {
        counter = 1;
    }

    public virtual void Update()
    {
        step = speed*Time.deltaTime;

        if (counter == 1)
            transform.position = Vector3.MoveTowards(transform.position, Lefttarget.position, step);
        else if (counter == 2)
            transform.position = Vector3.MoveTowards(transform.position, Rightttarget.position, step);
        
        // The switch needs the position to match the target; MoveTowards lands exactly on it once
        // the step covers the remaining gap.
        if(transform.position == Lefttarget.position)
            counter = 2;
        else if (transform.position == Rightttarget.position)
            counter = 1;

    }

    public virtual void Main()
    {
    }

}
