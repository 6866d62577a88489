/*
 * Controls an enemy that keeps turning toward the object tagged Player and sets its animator flags
 * from its state. At zero health or less it plays death, plays the die sound once and destroys
 * EnemyDestroy after 4.5 seconds. Otherwise it attacks while Player_Fps is active and idles when
 * it is not.
 */
using UnityEngine;

[System.Serializable]
public class SniperHealth : MonoBehaviour
{

    private bool DeathSound = true;
    public int enemyHealth;
    public AudioClip Enemy_DieSound;
    public GameObject EnemyDestroy;
    private Animator anim;
    public GameObject Player_Fps;
    private Transform _me;
    private Transform player;
    public float localSpeed = 4f;

    public virtual void Start()
    {
        anim = (Animator)GetComponent(typeof(Animator));
        enemyHealth = 100;
        // An object tagged Player must exist at start. Health is reset to 100 here, overriding any
        // Inspector value.
        player = GameObject.FindWithTag("Player").transform;
        if(!_me) _me = transform;
    }
    
    public virtual void Update()
    {
        // Slerp by deltaTime*9 closes a fraction of the gap each frame, about 15% at 60 fps. The
        // next line then removes pitch and roll so only the yaw remains.
        _me.rotation=Quaternion.Slerp(_me.rotation,Quaternion.LookRotation(player.position - _me.position),Time.deltaTime*9);
        _me.eulerAngles=new Vector3(0,_me.eulerAngles.y,0);
        
        if (enemyHealth <= 0)
        {
            anim.SetBool("Idle", false);
            anim.SetBool("Death", true);
            anim.SetBool("Attack", false);
            anim.SetBool("Move", false);
            anim.SetBool("Crouch", false);

            if (DeathSound)
            {
                // The clip plays only when the saved "SoundOn" setting is exactly "True". It
                // plays at a volume scale of 20.
                if (PlayerPrefs.GetString("SoundOn") == "True")
                    audio.PlayOneShot(Enemy_DieSound, 20);
                // This is cleared on the first dead frame whether or not the sound setting allowed
                // the clip, so the clip is not tried again.
                DeathSound = false;
            }

            // This line runs every frame while health stays at or below zero.
            Destroy(EnemyDestroy, 4.5f);

        }
        else if (Player_Fps.activeInHierarchy)
        {
            anim.SetBool("Death", false);
            anim.SetBool("Attack", true);
            // Attack and Idle are both set true in this state.
            anim.SetBool("Idle", true);
            anim.SetBool("Move", false);
            anim.SetBool("Crouch", false);
        }
        else
        {
            anim.SetBool("Death", false);
            anim.SetBool("Attack", false);
            anim.SetBool("Idle", true);
            anim.SetBool("Move", false);
            anim.SetBool("Crouch", false);
        }
    }

    public virtual void Main()
    {
    }
}
