using UnityEngine;

/// <summary>
/// The sniper's shared state. counter is 1 while a guard at a stop has the sniper in view (the
/// level controllers set it back to 0 when they walk on), attack once the spline may show, and
/// aimtrue once a briefing lets the player aim.
/// </summary>
public class SniperScript : MonoBehaviour {

	public static int counter;
	public static bool attack;
	public static bool aimtrue;
}
