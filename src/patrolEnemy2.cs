using UnityEngine;

/// <summary>
/// fail is set once a guard has caught the player; the pause button is hidden from then on.
/// </summary>
public class patrolEnemy2 : MonoBehaviour {

	public static bool fail;
}
