/*
 * Publishes this object's transform in a static field once Awake runs.
 */
using UnityEngine;

public class EffectCtrl : MonoBehaviour {
	public static Transform self;
	void Awake () {
		self=transform;
	}
}
