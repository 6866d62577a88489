using UnityEngine;

/// <summary>
/// isPause is set while the game is paused; the countdown ring holds while it and Spotter2 pause.
/// </summary>
public class GamePlay : MonoBehaviour {

	public static bool isPause;
}
