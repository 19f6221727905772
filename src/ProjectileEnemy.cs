/*
 * Enemy projectile base. Init takes its stats from the parent Enemy's stat.Copy(), its hit layers
 * from the parent, and sets a destroy timer of destoryTime. ColliderEvent hits everything in
 * radius and then asks for the projectile to be destroyed.
 */
using UnityEngine;

public class ProjectileEnemy : Projectile
{
    protected StatEnemy eStat;
    public override void Init(LifeBody parent, LifeBody t)
    {
        target = t;
        // The parent must carry an Enemy component, because its stat is read here.
        eStat = parent.GetComponent<Enemy>().stat.Copy();
        baseStat = eStat;
        this.parent = parent;
        isInit = true;
        targetLM = parent.targetLM;

        Destroy(gameObject, destoryTime);
    }
    protected override void ColliderEvent()
    {
        Collider[] colliders = Physics.OverlapSphere(transform.position, radius, targetLM);

        foreach (Collider c in colliders)
        {
            // Unity runs Destroy at the end of the frame, so every collider found in this sweep
            // still gets its SendMessageToTarget.
            target = c.GetComponent<LifeBody>();
            SendMessageToTarget();
        }
    }

    protected override void SendMessageToTarget()
    {
        if (target != null && target != parent)
        {
            target.UnderAttackByPro(this);
        }
        Destroy(gameObject);
    }
}
