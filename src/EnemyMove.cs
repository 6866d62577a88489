using UnityEngine;

/// <summary>
/// A marine's movement; activation switches it on and off.
/// </summary>
public class EnemyMove : MonoBehaviour {
}
