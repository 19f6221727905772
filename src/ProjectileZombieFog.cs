/*
 * Stationary poison cloud. After waitTime seconds from Init, each sweep at attackPoint poisons and
 * hits each LifeBody found. It adds AttributePoison to a target or appends to the one it has. Each
 * body is hit only once, tracked in targets, and the cloud is never destroyed by a hit.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProjectileZombieFog : ProjectileEnemy {

	public Transform attackPoint;
	protected List<LifeBody> targets = new List<LifeBody>();
	protected float spawnTime = 2f;
	public float waitTime = 2f;

	public override void Init(LifeBody parent, LifeBody t)
	{
		// Spawn time, read by IsWaitOver to delay the first hit.
		spawnTime = Time.time;
		base.Init(parent, t);
	}

	protected override void ColliderEvent()
	{
		if(!IsWaitOver())
		{
			return;
		}

		Collider[] colliders = Physics.OverlapSphere(attackPoint.position, radius, targetLM);

		foreach(Collider c in colliders)
		{
			target = c.GetComponent<LifeBody>();
			SendMessageToTarget();
		}
	}

	protected override void SendMessageToTarget()
	{
		// A body already in targets has been poisoned, so it is skipped.
		foreach(LifeBody b in targets)
		{
			if(b == target)
			{
				return;
			}
		}

		if(target != null)
		{
			targets.Add(target);

			if(target != null)
			{
				if(target.gameObject.GetComponent<AttributePoison>() == null)
				{
					// Integer halves of the cloud's DEF and ATK: an ATK of 31 passes 15.
					target.gameObject.AddComponent<AttributePoison>().Init(10f, eStat.DEF / 2, eStat.ATK / 2);
				}else{
					target.gameObject.GetComponent<AttributePoison>().Append(10f, eStat.DEF / 2, eStat.ATK / 2);
				}

				target.UnderAttackByPro(this);
			}
		}
	}

	protected override void Move()
	{
	}

	protected virtual bool IsWaitOver()
	{
		// With the default 2 s, a cloud spawned at t = 10 starts hitting after t = 12.
		return Time.time > (waitTime + spawnTime);
	}

	protected override void OnDrawGizmosSelected()
	{	
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(attackPoint.position, radius);
	}
}
