using UnityEngine;

/// <summary>
/// The idle half of a guard: the level controllers switch it off and patrolEnemy on at the guard's
/// stop, and read it as null once the guard is destroyed.
/// </summary>
public class patrolEnemy1 : MonoBehaviour {
}
