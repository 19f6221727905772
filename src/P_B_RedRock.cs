/*
 * Makes a stationary petrify effect that runs a sphere check at each of its collider points in
 * turn, one point per repeatRate. It hits every LifeBody found, pushes enemies away from it, and
 * stops after the last point. Its stats are copied from the parent, and it destroys itself after
 * destoryTime.
 */
using UnityEngine;

/// <summary>
/// 石化效果
/// </summary>
public class P_B_RedRock : Projectile 
{
    /// <summary>
    /// Points are visited in array order, one per tick.
    /// </summary>
    public Transform[] colliders;
    protected int index = 0;
    public float startDelay = 0.2f;
    public float repeatRate = 0.2f;//触发间隔
    void Update()
    {
        if (!isInit)
        {
            return;
        }
    }
    public override void Init(LifeBody parent, LifeBody t)
    {
        if (t)
        {
            LookAtTarget(t.transform.position);
        }
        this.parent = parent;
        baseStat = parent.baseStat.Copy();      
        isInit = true;
        Destroy(gameObject, destoryTime);
        targetLM = parent.targetLM;
        // A negative rate is replaced by the default 0.2 s.
        if (repeatRate < 0)
        {
            repeatRate = 0.2f;
        }
        // With 3 points, startDelay 0.2 and repeatRate 0.2, the checks run at 0.2, 0.4 and 0.6 s,
        // and the repeat is cancelled at 0.8 s.
        InvokeRepeating("ColliderEvent", startDelay, repeatRate);
    } 
    protected override void ColliderEvent()
    {
        if (index == colliders.Length)
        {
            CancelInvoke("ColliderEvent");
            return;
        }
        // One sphere of the shared radius is tested per point, and each body inside it is hit once
        // for that point.
        foreach (Collider c in Physics.OverlapSphere(colliders[index].position, radius, tLM))
        {
            target = c.GetComponent<LifeBody>();
            SendMessageToTarget();   
        }
        index ++;
    }
    protected override void SendMessageToTarget()
    {
        if (target != null)
        {
            target.UnderAttackByPro(this);
            
            // Only targets with an Enemy component are pushed, away from the effect's position.
            Enemy e=target.GetComponent<Enemy>();
            if (e)
            {
                e.AddForce(transform.position, baseStat.force);
            }
        }
    }

    /// <summary>
    /// The body is empty, so the effect never moves.
    /// </summary>
    protected override void Move()
    {
    }
}
