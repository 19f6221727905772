/*
 * Lingering area attack that sweeps a sphere around each child of colliderParent at repeatRate
 * until canInvokeTime has passed, and the object is removed after destoryTime.
 */
using UnityEngine;

public class ProRangeAndInvokeRepeating : Projectile {
    public Transform colliderParent;
    public float repeatRate = .2f;
    public float canInvokeTime = 1;

    /// <summary>
    /// This empty Update replaces the base per-frame loop, so the only sweeps are the ones driven
    /// by InvokeRepeating.
    /// </summary>
    void Update() {
        if (!isInit)
        {
            return;
        }
    }

    public override void Init(LifeBody parent, LifeBody t) {
        if (t)
            LookAtTarget(t.transform.position);
        this.parent = parent;
        baseStat = parent.baseStat.Copy();
        isInit = true;
        Destroy(gameObject, destoryTime);

        targetLM = parent.targetLM;
        // A rate of zero or less falls back to 0.2 s.
        if (repeatRate <= 0)
            repeatRate = .2f;
        // With repeatRate 0.2 and canInvokeTime 1, sweeps run at 0, 0.2, 0.4 and so on, about five
        // or six in all.
        InvokeRepeating("ColliderEvent", 0, repeatRate);
        Invoke("CancelInvokeColliderEvent", canInvokeTime);
    }
    void CancelInvokeColliderEvent() {
        CancelInvoke("ColliderEvent");
    }

    protected override void ColliderEvent() {
        // A target that overlaps several child points is hit once per point in each sweep.
        foreach (Transform t in colliderParent)
        {
            foreach (Collider c in Physics.OverlapSphere(t.position, radius, tLM))
            {
                target = c.GetComponent<LifeBody>();
                SendMessageToTarget();
            }
        }
    }

    protected override void SendMessageToTarget() {
        if (target != null) {
            target.UnderAttackByPro(this);
            Enemy e = target.GetComponent<Enemy>();
            if (e) {
                // Unlike the base class, force is applied even when it is zero or negative.
                e.AddForce(transform.position, baseStat.force);
            }
        }
    }

    protected override void Move() {
        
    }
}
