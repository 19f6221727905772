/*
 * An expanding ring. Init takes the tower's stats and range, and each Move widens the radius at
 * rDouble per second until it reaches ATKRange, at which point the projectile is destroyed. Each
 * target is struck at most once: it gets chaos applied or extended, is pushed away from the ring
 * if force is positive, and is damaged.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProjectileT0004 : ProjectileTower 
{
	protected bool isAtkOver = false;

	public float rMax = 5;
	public float rDouble = 1.1f;
	protected List<LifeBody> atkTargets = new List<LifeBody>();

	public override void Init (LifeBody parent, LifeBody t)
	{
		stat = parent.GetComponent<Tower> ().stat.Copy ();
		target = t;
		baseStat = stat;
		// Any rMax set in the inspector is replaced by the tower's attack range.
		rMax = baseStat.ATKRange;
		this.parent = parent;
		isInit = true;
		Destroy (gameObject, destoryTime);
	}

	protected override void Move()
	{
		if(radius < rMax)
		{
			radius += Time.deltaTime * rDouble;
		}
		else
		{
			isAtkOver = true;
			Destroy(gameObject);
		}
	}

	protected override void SendMessageToTarget()
	{
		if(isAtkOver)
		{
			return;
		}
		else
		{
			// Targets that were already struck are skipped, so the growing ring does not hit them
			// again on every check.
			foreach(LifeBody lb in atkTargets)
			{
				if(lb == target)
				{
					return;
				}
			}
		}

		if (target != null)
		{		
			if(target.gameObject.GetComponent<AttributeChaos>() == null)
			{
				target.gameObject.AddComponent<AttributeChaos>().Init(stat.statTime);
			}
			else
			{
				target.gameObject.GetComponent<AttributeChaos>().Append(stat.statTime);
			}
			atkTargets.Add(target);
			Enemy enemy = target.GetComponent<Enemy>();
			// Enemy is used without a null check, so a target must carry Enemy whenever force is
			// positive.
			if(baseStat.force > 0f)
			{
				enemy.AddForce(transform.position ,baseStat.force);
			}
			target.UnderAttackByPro(this);
			
		}
	}
}
