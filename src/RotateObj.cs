/*
 * Spins the object each frame at per-axis rates in degrees per second.
 */
using UnityEngine;
/// <summary>
/// 物体的转动
/// </summary>
public class RotateObj : MonoBehaviour {
	public float xSpeed;
	public float ySpeed;
	public float zSpeed;
	void Update () {
		transform.Rotate(new Vector3(xSpeed,ySpeed,zSpeed)*Time.deltaTime);
	}
}
