/*
 * Keeps the object facing lookAtCamera horizontally: v keeps only the height gap, so the look
 * target shares the object's own height.
 */
using UnityEngine;

[System.Serializable]
public class Billboard : MonoBehaviour
{

    public Camera lookAtCamera;

    public virtual void Update()
    {
        Vector3 v = lookAtCamera.transform.position - transform.position;
        v.x = v.z = 0;

        transform.LookAt(lookAtCamera.transform.position - v);
    }

    public virtual void Main()
    {
    }

}
