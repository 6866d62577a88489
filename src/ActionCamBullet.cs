using UnityEngine;

/// <summary>
/// dead is set when the bullet cam has killed its target; the guards count that kill.
/// </summary>
public class ActionCamBullet : MonoBehaviour {

	public static bool dead;
}
