/*
 * An expanding ring that speeds up players rather than harming enemies. Each check finds every
 * life body on the player layer within the current radius and applies or extends a quicken effect.
 * No list of struck bodies is kept, so the same body gets the effect again on every check until
 * the ring reaches ATKRange and is destroyed.
 */
using UnityEngine;

public class ProjectileT0007 : ProjectileTower 
{
	protected bool isAtkOver = false;
	
	public float rMax = 5;
	public float rDouble = 1.1f;
	
	public override void Init (LifeBody parent, LifeBody t)
	{
		stat = parent.GetComponent<Tower> ().stat.Copy ();
		target = t;
		baseStat = stat;
		this.parent = parent;
		isInit = true;
		Destroy (gameObject, destoryTime);
		rMax = baseStat.ATKRange;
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

	protected override void ColliderEvent ()
	{
		Collider[] hitColliders = Physics.OverlapSphere (transform.position , radius, LayerMaskCtrl.playerLM);
		foreach (Collider c in hitColliders)
		{
			// A collider with no LifeBody gives a null target, which SendMessageToTarget skips.
			target = c.GetComponent<LifeBody> ();
			SendMessageToTarget();
		}
	}
	
	protected override void SendMessageToTarget()
	{
		if(isAtkOver)
		{
			return;
		}
		
		if (target != null)
		{					
			if(target.gameObject.GetComponent<AttributeQuicken>() == null)
			{
				target.gameObject.AddComponent<AttributeQuicken>().Init(stat.statTime, Quicken());
			}
			else
			{
				target.gameObject.GetComponent<AttributeQuicken>().Append(stat.statTime, Quicken());
			}
		}
	}

	protected virtual float Quicken()
	{
		// Level 0 gives 0.4 and level 3 gives 0.7.
		return stat.level * 0.1f + 0.4f;
	}
}
