using UnityEngine;

#if UNITY_EDITOR
[ExecuteInEditMode]
#endif

public class KMDrawRange : MonoBehaviour {
#if UNITY_EDITOR
    void OnDrawGizmosSelected()
    {
        ITrapRangeControl trapRange = gameObject.GetComponent<ITrapRangeControl>();

        if ((trapRange) && (trapRange.enableAttack))
        {
            Gizmos.color = Color.red;

            Vector3 halfAtkRange = new Vector3(trapRange.halfAtkRange.x * trapRange.direction,trapRange.halfAtkRange.y,0);
            Vector3 center = transform.position + trapRange.attackCenterOffset;
           
            Matrix4x4 rotationMatrix = Matrix4x4.TRS(center, transform.rotation, transform.lossyScale);
            Gizmos.matrix = rotationMatrix;

            Gizmos.DrawWireCube(Vector3.zero, halfAtkRange*2f);
        }
    }
#endif
}
