/*
 * Sways this object with device tilt. Each frame it reads the accelerometer, moves the local
 * position a clamped distance away from the rest point, and eases the local rotation toward an
 * angle that grows with the tilt. Start has to run first so that the rest point is recorded.
 */
using UnityEngine;

[System.Serializable]
public class GunTilte : MonoBehaviour {
	public float amount = 0.02f;
	public float maxAmount = 0.03f;
	public float Smooth = 3;
	public int SmoothRotation = 2;
	public int tiltAngle = 25;
	Vector3 def;
	
	// Use this for initialization
	public virtual void Start ()  {
		// Every position offset is measured from this starting local position.
		def = transform.localPosition;
	}
	
	// Update is called once per frame
	public virtual void Update ()  {
		//position
		float tiltAroundZ = Input.acceleration.x * amount;
		float tiltAroundX = Input.acceleration.y * amount;
		// Each offset is held within ±maxAmount. With the defaults, an x reading of 2 gives 0.04,
		// which is cut to 0.03.
		if(tiltAroundZ > maxAmount){
			tiltAroundZ = maxAmount;
		}
		if(tiltAroundZ < -maxAmount){
			tiltAroundZ = -maxAmount;
		}
		
		if(tiltAroundX > maxAmount){
			tiltAroundX = maxAmount;
		}
		if(tiltAroundX < -maxAmount){
			tiltAroundX = -maxAmount;
		}
		
		Vector3 newTilt = new Vector3(def.x + tiltAroundZ, def.y + tiltAroundX, def.z);
		// Each frame closes a share of the remaining gap; at 60 fps with Smooth 3 that share is
		// 0.05.
		transform.localPosition = Vector3.Lerp(transform.localPosition, newTilt, (Time.deltaTime * Smooth));
		
		//rotation
		float tiltY = Input.acceleration.x * tiltAngle;
		float tiltX = Input.acceleration.y * tiltAngle;
		// Rotation has no clamp, so an x reading of 1 turns the object 25 degrees around z.
		Quaternion target = Quaternion.Euler(tiltX, 0, tiltY);
		
		transform.localRotation = Quaternion.Slerp(transform.localRotation, target, Time.deltaTime * SmoothRotation);
	}
}
