/*
 * Fire projectile that, each time it sweeps, hits everything in its radius and puts a burning
 * AttributeFire effect on each target.
 */
using UnityEngine;

public class P_A_Fire : Projectile {
    public float statTime = 5;
    public int ATK = 10;
    public float frequency = 3;

    protected override void ColliderEvent() {
        target = null;
        foreach (Collider c in Physics.OverlapSphere(transform.position, radius, tLM)) {
            target = c.GetComponent<LifeBody>();
            SendMessageToTarget();
        }
    }

    protected override void SendMessageToTarget() {
        if (target != null) {
            target.UnderAttackByPro(this);
            AttributeFire af = target.gameObject.GetComponent<AttributeFire>();
            // The first hit adds the effect and initialises it, and later hits on the same object
            // call Append instead.
            if (af == null) {
                af = target.gameObject.AddComponent<AttributeFire>();
                af.Init(statTime, ATK, frequency);
            }
            else {
                af.Append(statTime, ATK, frequency);
            }
            // Destroy only takes effect at the end of the frame, so the other colliders found in
            // the same sweep still get hit.
            Destroy(gameObject);
        }
    }
}
