/*
 * Switches objects on in timed steps: Start leaves only e1 of e1 to e5 on, and each frame Update
 * queues delay, which chains delay1, delay2 and delay3.
 */
using UnityEngine;

public class camera : MonoBehaviour {

	// Use this for initialization
    public GameObject e1;
	public GameObject e2;
	public GameObject e3;
	public GameObject e4;
	public GameObject e5;
	public GameObject e6;
	public GameObject e7;
	public GameObject e8;
	public GameObject e9;
	public GameObject e10;
	public GameObject e11;
	
	void Start () {
	 e1.SetActive(true);
     e2.SetActive(false);
     e3.SetActive(false);
	 e4.SetActive(false);
	 e5.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// A new chain is queued every frame. e2, e6 and e11 come on 0.2 s after the first frame,
		// e3 and e7 at 0.4 s, e4 and e8 at 0.5 s, and e9 and e10 at 0.7 s.
		Invoke("delay",0.2f);
		
				
		}
		
		void delay(){
		e2.SetActive(true);
	    e6.SetActive(true);
		e11.SetActive (true);
		
		Invoke("delay1",0.2f);
		}
		
		void delay1(){
		e3.SetActive(true);
		e7.SetActive(true);
	
		
		Invoke("delay2",0.1f);
		}
		void delay2(){
		e4.SetActive(true);
		e8.SetActive(true);
		Invoke("delay3",0.2f);
		}
		void delay3(){
		e9.SetActive(true);
		e10.SetActive (true);
		}
		
		
}
