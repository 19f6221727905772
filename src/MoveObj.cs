/*
 * Moves the object each frame at a per-second local-space velocity, upward by default.
 */
using UnityEngine;

/// <summary>
/// 物体可控制的简单移动 v3x,y,z
/// </summary>
public class MoveObj : MonoBehaviour {
	public float moveX;
	public float moveZ;
	public float moveY=1;
	void Update () {
		transform.Translate(new Vector3(moveX,moveY,moveZ)*Time.deltaTime);
	}
}
