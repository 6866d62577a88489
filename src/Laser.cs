/*
 * Draws a LineRenderer beam from Gun_Pos to a target chosen by counter: 1 is LongSearch, 2 is
 * Player_Pos and 3 is ShortSearch. While Player_Fps is active in the hierarchy, counter becomes 2
 * and Attack casts a ray toward it, drawing debug lines for the hit and its reflection. After
 * Player_Fps goes inactive, counter drops to 3 and stays there.
 */
using UnityEngine;

[System.Serializable]
public class Laser : MonoBehaviour
{

    public Transform Gun_Pos;
    public GameObject Player_Pos;
    public GameObject LongSearch;
    public GameObject ShortSearch;
    public GameObject Player_Fps;
    public int counter = 1;

    public RaycastHit hit;

    private LineRenderer lineRenderer;

    public virtual void Start()
    {
        // lineRenderer is only set here, so the LineRenderer must be on this same object.
        lineRenderer = (LineRenderer)GetComponent(typeof(LineRenderer));
    }

    public virtual void Update()
    {
        lineRenderer.SetPosition(0, Gun_Pos.position);

        // The endpoint uses counter from the previous frame, because counter is updated after it.
        if (counter == 1)
            lineRenderer.SetPosition(1, LongSearch.transform.position);
        else if (counter == 2)
            lineRenderer.SetPosition(1, Player_Pos.transform.position);
        else if (counter == 3)
            lineRenderer.SetPosition(1, ShortSearch.transform.position);

        if (Player_Fps.activeInHierarchy)
        {
            counter = 2;
            Attack();
        }
        else if (counter == 2)
        {
            counter = 3;
        }
    }

    public virtual void Attack()
    {
        Vector3 rayDir2 = Player_Fps.transform.position - Gun_Pos.position;
        Vector3 origin = Gun_Pos.transform.position;
		
		// The ray has no length limit.
		if (Physics.Raycast(Gun_Pos.position, rayDir2, out hit))
		{
			
			if (hit.collider.tag == "Player")
            {
            }
			
			
			// The reflected direction is measured from this object's position, not from Gun_Pos.
			Vector3 reflectPos = hit.point - transform.position;
			Vector3 newDir = Vector3.Reflect(reflectPos, hit.normal);
			
			Debug.DrawLine(origin, hit.point, Color.red);
			Debug.DrawRay(hit.point, newDir, Color.green);
		} 
				
    }

    public virtual void Main()
    {
    }

}
