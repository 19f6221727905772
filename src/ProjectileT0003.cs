/*
 * Puts an ice effect, made of freeze chance, freeze time and slow factor, on every life body
 * within three times the projectile radius around its target, or extends one already there, then
 * runs the base hit handling.
 */
using UnityEngine;

public class ProjectileT0003 : ProjectileTower
{	
	protected override void SendMessageToTarget()
	{
		if (target != null)
		{			
			Collider[] colliders = Physics.OverlapSphere(target.transform.position, radius * 3, LayerMaskCtrl.enemyLM);
			foreach (Collider c in colliders)
			{
				LifeBody lb = c.GetComponent<LifeBody>();
				if (lb != null)
				{
					if (lb.gameObject.GetComponent<AttributeIce>() == null)
					{
						lb.gameObject.AddComponent<AttributeIce>().Init(stat.statTime, Odds(), FreezeTime(), SlowDown());
					}
					else
					{
						lb.gameObject.GetComponent<AttributeIce>().Append(stat.statTime, Odds(), FreezeTime(), SlowDown());
					}
				}
			}
			base.SendMessageToTarget();
		}
	}

	protected virtual int Odds()
	{
		// The chance grows by 5 per level starting from 5, so level 3 gives 20.
		return (stat.level + 1) * 5;
	}

	protected virtual float FreezeTime()
	{
		// Level 3 gives 3 * 0.3 + 1 = 1.9.
		return stat.level * 0.3f + 1f;
	}

	protected virtual float SlowDown()
	{
         // Below level 6 the factor stays at 0.5. From level 6 it is 0.05 per level plus 0.25, so
         // level 6 gives 0.55 and level 10 gives 0.75.
         return stat.level < 6 ? 0.5f : stat.level * 0.05f + 0.25f;
	}
}
