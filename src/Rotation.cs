/*
 * Stretches this object's LineRenderer from Gun_Pos to Player_Pos every frame, so the line follows
 * both ends as they move.
 */
using UnityEngine;

[System.Serializable]
public class Rotation : MonoBehaviour
{

    public Transform Gun_Pos;
    public GameObject Player_Pos;

    private LineRenderer lineRenderer;

    public virtual void Start()
    {
        lineRenderer = (LineRenderer)GetComponent(typeof(LineRenderer));
    }

    public virtual void Update()
    {
        lineRenderer.SetPosition(0, Gun_Pos.position);
        lineRenderer.SetPosition(1, Player_Pos.transform.position);
    }

    public virtual void Main()
    {
    }

}
