/*
 * Drives a hitscan weapon with a cooldown. Update refills a timer each frame, and Fire does
 * nothing until that timer reaches 1. A shot plays the attached audio and casts one ray from
 * bulletSpawn along its forward axis. It spawns an impact effect at the hit point, turned to the
 * surface normal, and for colliders tagged FPC it also sends AdjustHealth with Damage up the
 * hierarchy.
 */
using UnityEngine;

[System.Serializable]
public class AIGUN : MonoBehaviour
{
    public float Damage = 10;
    public Transform bulletSpawn;
    public bool canFire = true;
    public float range = 100;
    public Transform DirtImpact;
    public Transform concreteImpact;
    public Transform bulletBulletHole;
    public float timer;
    public float fireRate = 0.5f;
    public float fireSpeed = 1.3f;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // With fireRate 0.5 and fireSpeed 1.3, a shot leaves timer at 0.5, which reaches 1 again
        // after about 0.38 seconds.
        timer += Time.deltaTime * fireSpeed;
        if (timer >= 1)
            canFire = true;
        else
            canFire = false;
    }

    public virtual void Fire()
    {
        if (canFire)
        {

            RaycastHit hit;
            Vector3 forward = bulletSpawn.TransformDirection(Vector3.forward);

            Debug.DrawRay(bulletSpawn.position, forward);
            audio.Play();
            // The cooldown restarts before the raycast, so a miss costs the same wait as a hit.
            timer = fireRate;

            if (Physics.Raycast(bulletSpawn.position, forward, out hit, range))
            {
                // Untagged and Dirt surfaces share the dirt effect, and a tag that matches none of
                // these checks spawns nothing.
                if (hit.collider.tag == "Untagged")
                    Instantiate(DirtImpact, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));

                if (hit.collider.tag == "Dirt")
                    Instantiate(DirtImpact, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));

                if (hit.collider.tag == "Concrete")
                    Instantiate(concreteImpact, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));

                // PLAYER
                if (hit.collider.tag == "FPC")
                {
                    Instantiate(concreteImpact, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                    // DontRequireReceiver means there is no error if nothing up the parent chain
                    // defines AdjustHealth.
                    hit.collider.SendMessageUpwards("AdjustHealth", Damage, SendMessageOptions.DontRequireReceiver);
                }

                return;

            }
        }
    }


    public virtual void Main()
    {
    }

}
