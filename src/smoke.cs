using UnityEngine;

/// <summary>
/// track is a one-shot request for soundManager1 to play its track.
/// </summary>
public class smoke : MonoBehaviour {

	public static bool track;
}
