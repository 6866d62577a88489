/*
 * Start hides e1 to e4 and queues delay at 0.2 s, which queues delay1 0.1 s later. Each step acts
 * only if its parent field is set: it destroys its car after 1 s and shows e2 with e3 or e4.
 * Update plays track once each time Spotter1.sound is raised.
 */
using UnityEngine;


public class camera1 : MonoBehaviour {

	// Use this for initialization
    public GameObject e1;
	public GameObject e2;
	public GameObject e3;
	public GameObject e4;
	
	public GameObject car;
	public GameObject car1;
	
	public GameObject parent;
	public GameObject parent1;
	public AudioClip track;
	void Start () {
	 e1.SetActive(false);
     e2.SetActive(false);
     e3.SetActive(false);
	 e4.SetActive(false);
	
	
	Invoke("delay",0.2f);
	}
	
	// Update is called once per frame
	void Update () {
	
				if(Spotter1.sound)
			{
				
				Debug.Log("beautiful");
				audio.PlayOneShot(track,2f);
				// Lowering the static flag stops the clip from starting again on the next frame.
				Spotter1.sound=false;
			}
		
		}
		
		void delay(){
	if(parent!=null)
	{
       Destroy(car.gameObject,1f);
		e2.SetActive(true);
	    e3.SetActive(true);
	}
		CancelInvoke("delay");
		Invoke("delay1",0.1f);
		}
		
		void delay1(){
		if(parent1!=null)
		{
     
	  Destroy(car1.gameObject,1f);
		e2.SetActive(true);
	    e4.SetActive(true);
		}
		
		
		
		CancelInvoke("delay1");
		}
		
		void delay2(){
		e3.SetActive(true);
	
		}
		void delay3(){
		}
		
		
}
