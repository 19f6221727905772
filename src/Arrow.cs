using UnityEngine;

/// <summary>
/// The marker shown where the player taps: white on the ground, red on an enemy.
/// </summary>
public class Arrow : MonoBehaviour {
	public void SetColor(Color c) {
		GetComponentInChildren<Renderer>().material.color = c;
	}
}
