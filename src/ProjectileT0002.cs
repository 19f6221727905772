/*
 * When it hits, the projectile damages its target and sets every life body within three times its
 * radius on fire, or extends a burn that is already there, before running the base hit handling.
 */
using UnityEngine;

public class ProjectileT0002 : ProjectileTower
{	
	protected override void SendMessageToTarget()
	{
		if (target != null)
		{
			target.UnderAttackByPro(this);
			Collider[] colliders = Physics.OverlapSphere(target.transform.position, radius * 3, LayerMaskCtrl.enemyLM);
			foreach (Collider c in colliders)
			{
				LifeBody lb = c.GetComponent<LifeBody>();
				if (lb != null)
				{
					if (lb.gameObject.GetComponent<AttributeFire>() == null)
					{
						lb.gameObject.AddComponent<AttributeFire>().Init(stat.statTime, FireATK(), Frequency());
					}
					else
					{
						lb.gameObject.GetComponent<AttributeFire>().Append(stat.statTime, FireATK(), Frequency());
					}
				}
			}
			base.SendMessageToTarget();
		}
	}

	protected virtual int FireATK()
	{
		// Burn damage is ATK minus a third of it with integer division, so ATK 10 gives 10 - 3 =
		// 7.
		return stat.ATK - stat.ATK / 3;
	}

	protected virtual float Frequency()
	{
		// The burn interval shrinks by 0.2 per level, so level 5 gives 3 and level 20 gives 0.
		return 4f - stat.level * 0.2f;
	}
}
