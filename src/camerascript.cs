/*
 * Turns this object each frame toward the object tagged EnemyMiddleEast, eased by Slerp.
 */
using UnityEngine;

public class camerascript : MonoBehaviour {

	// Use this for initialization
	public Transform target; 
	private Transform _me;
	public float localSpeed;
	
	public camerascript(){
	localSpeed = 4.0f; 
	}
	void Start () {
	
	target = GameObject.FindWithTag("EnemyMiddleEast").transform;
	
	if (!_me) 
		_me = transform;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	_me.rotation = Quaternion.Slerp(_me.rotation,Quaternion.LookRotation(target.position - _me.position), Time.deltaTime * 9);
	// Only yaw is kept, so the object never tilts up or down toward the target.
	_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
	}
}
