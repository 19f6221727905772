/*
 * Stores its transform in a static field on Awake, giving other code one shared root.
 */
using UnityEngine;

public class ProjectileCtrl : MonoBehaviour {
    public static Transform self;
    void Awake() {
        self = transform;
    }
}
