/*
 * Lobbed projectile that arcs toward the target's position as it was at launch, then deals area
 * damage when it lands.
 */
using UnityEngine;

public class ProParabolic : Projectile {
    Vector3 targetPos;
    float distanceToTarget;
    public GameObject effectHitPre;

    /// <summary>
    /// Declaring Update here means Unity no longer runs the base Update loop, so collisions are
    /// only checked once the shell arrives.
    /// </summary>
    void Update() {
        if (!isInit)
            return;
        // 移动炮弹
        Move();
    }

    public override void Init(LifeBody parent, LifeBody t) {
        target = t;
        targetPos = t.transform.position;
        distanceToTarget = Vector3.Distance(transform.position, targetPos);
        baseStat = parent.baseStat.Copy();
        this.parent = parent;
        isInit = true;
    }

    protected override void Move() {
        if (isMove) {
            transform.LookAt(targetPos);
            
            //旋转角度由大变少。
            float angle = Mathf.Min(1, Vector3.Distance(transform.position, targetPos) / distanceToTarget) * 45;
            transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(-angle, -42, 42), 0, 0);

            //接近目标销毁
            float targetDelta = Vector3.Distance(transform.position, targetPos);
            // Within 0.5 units the shell stops and hits once, because isMove stays false from then
            // on.
            if (targetDelta < .5f) {
                isMove = false;
                ColliderEvent();
            }
            // The step is capped at the remaining distance, so a large frame time cannot overshoot
            // the landing point.
            transform.Translate(Vector3.forward * Mathf.Min(speed * Time.deltaTime, targetDelta));
        }
    }

    protected override void ColliderEvent() {
        foreach (Collider c in Physics.OverlapSphere(transform.position, radius, tLM)) {
            target = c.GetComponent<LifeBody>();
            SendMessageToTarget();
        }
        // SendMessageToTarget here does not destroy the shell, so removal waits for destoryTime
        // after impact.
        Destroy(gameObject, destoryTime);
        AddHitEffect(effectHitPre, 1);
    }

    protected override void SendMessageToTarget() {
        if (target != null) {
            Enemy e = target.GetComponent<Enemy>();
            if (baseStat.force > 0 && e != null)
                e.AddForce(transform.position, baseStat.force);
            target.UnderAttackByPro(this);
        }
    }
}
