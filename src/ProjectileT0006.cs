/*
 * An expanding burning ring. The radius grows to the tower's ATKRange, and each new target inside
 * it is pushed, damaged and set on fire, or has its burn extended. Reaching the largest radius
 * only stops further hits; the object lasts until the destroy timer set in Init.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProjectileT0006 : ProjectileTower 
{
	protected bool isAtkOver = false;

	/// <summary>
	/// Hidden from the inspector because Init replaces it with ATKRange.
	/// </summary>
	[System.NonSerialized] public float rMax = 5;
	public float rDouble = 1.1f;
	protected List<LifeBody> atkTargets = new List<LifeBody>();

	public override void Init (LifeBody parent, LifeBody t)
	{
		stat = parent.GetComponent<Tower> ().stat.Copy ();
		target = t;
		baseStat = stat;
		rMax = baseStat.ATKRange;
		this.parent = parent;
		isInit = true;
		Destroy (gameObject, destoryTime);
	}

	protected override void SendMessageToTarget()
	{
		if(isAtkOver)
		{
			return;
		}
		else
		{
			// This is a linear scan of the struck list, so each target is handled only once.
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
			atkTargets.Add(target);
			
			Enemy enemy = target.GetComponent<Enemy>();
			// The push needs an Enemy on the target when force is positive.
			if(stat.force > 0f)
			{
				enemy.AddForce(transform.position ,stat.force);
			}
			target.UnderAttackByPro(this);

			//添加燃烧
			if(target.gameObject.GetComponent<AttributeFire>() == null)
			{
				target.gameObject.AddComponent<AttributeFire>().Init(stat.statTime, FireATK(), Frequency());
			}
			else
			{
				target.gameObject.GetComponent<AttributeFire>().Append(stat.statTime, FireATK(), Frequency());
			}
		}
	}

	protected virtual int FireATK()
	{
		// ATK 10 gives 10 - 10 / 3 = 7 burn damage.
		return stat.ATK - stat.ATK / 3;
	}
	
	protected virtual float Frequency()
	{
		return 4f - stat.level * 0.2f;
	}

	protected override void Move()
	{
		if(radius < rMax)
		{
			radius += Time.deltaTime * rDouble;
		}
		else
		{
			// There is no Destroy here, so the object stays until the timer from Init runs out.
			isAtkOver = true;
		}
	}
}
