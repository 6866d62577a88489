using UnityEngine;

/// <summary>
/// The spotter's shared state, read by the other level controllers and the kill counter: pass once
/// its level is won, isGameOver once it is lost, and the player's health.
/// </summary>
public class Spotter : MonoBehaviour {

	public static bool pass;
	public static bool isGameOver;
	public static float playerHealth;
}
