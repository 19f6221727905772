/*
 * Stationary projectile that checks for hits four times and is not destroyed on a hit. Init starts
 * ColliderEvent at once and repeats it every timeInvoke seconds, so each target in range can be
 * hit on every tick.
 */
using UnityEngine;

public class ProjBossSpiderSiren06 : ProjectileEnemy {

    protected int atkCount = 0;
    protected float timeInvoke = 0.125f;

    void Update()
    {

    }

    public override void Init(LifeBody parent, LifeBody t)
    {
        base.Init(parent, t);
        InvokeRepeating("ColliderEvent", 0, timeInvoke);
    }

	protected override void ColliderEvent()
	{
		base.ColliderEvent();
        atkCount++;
        // With the default 0.125 s the ticks come at 0, 0.125, 0.25 and 0.375 s, and the repeat is
        // then cancelled.
        if (atkCount >= 4) {
            CancelInvoke("ColliderEvent");
        }
    }

    protected override void Move()
    {
        
    }

    protected override void SendMessageToTarget()
    {
        if (target != null && target != parent)
        {
			target.UnderAttackByPro(this);
        }
    }
}
