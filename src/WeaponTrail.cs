/*
 * Exposes height as ATKRange and, in the editor, draws it as a red line along forward.
 */
using UnityEngine;

public class WeaponTrail : MonoBehaviour {
    public float height = 2.0f; //! 长度

    void Awake() {
    }

    void LateUpdate() {
    }

    public float ATKRange() {
        return height;
    }

    protected virtual void OnDrawGizmos() {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position, transform.position + transform.forward * height);
    }
}
