/*
 * Sways the object against mouse movement. Each frame the mouse axes are scaled by amount and
 * clamped to plus or minus maxAmount. The result offsets the start position in x and y, and the
 * object eases toward that point at a rate of smooth.
 */
using UnityEngine;

[System.Serializable]
public class ah : MonoBehaviour
{

    public float amount = 0.02f;
    public float maxAmount = 0.03f;
    public float smooth = 3;
    private Vector3 def;

    public virtual void Start()
    {
        def = transform.localPosition;
    }

    public virtual void Update()
    {
        float factorX = -Input.GetAxis("Mouse X") * amount;
        float factorY = -Input.GetAxis("Mouse Y") * amount;

        // For a Mouse X of 2, factorX is -0.04, which the next check clamps to -0.03.
        if (!(factorX <= maxAmount))
            factorX = maxAmount;

        if (!(factorX >= -maxAmount))
            factorX = -maxAmount;

        if (!(factorY <= maxAmount))
            factorY = maxAmount;

        if (!(factorY >= -maxAmount))
            factorY = -maxAmount;

        Vector3 finalPosition = new Vector3(def.x + factorX, def.y + factorY, def.z);

        transform.localPosition = Vector3.Lerp(transform.localPosition, finalPosition, Time.deltaTime * smooth);

    }

    public virtual void Main()
    {
    }

}
