/*
 * A stationary healing projectile. Move does nothing, and each check gives every life body on the
 * player layer within the radius a recover effect equal to the tower's ATK, until the destroy
 * timer removes the projectile.
 */
using UnityEngine;

public class ProjectileT0009 : ProjectileTower
{
	public override void Init (LifeBody parent, LifeBody t)
	{
		stat = parent.GetComponent<Tower> ().stat.Copy ();
		target = t;
		baseStat = stat;
		this.parent = parent;
		isInit = true;
		Destroy (gameObject, destoryTime);
	}

	protected override void Move()
	{

	}
		
	protected override void ColliderEvent ()
	{
		Collider[] hitColliders = Physics.OverlapSphere (transform.position, radius, LayerMaskCtrl.playerLM);
		foreach (Collider c in hitColliders)
		{
			// One hit effect is added for each collider found.
			if (ATKEffectPre != null)
			{
				AddHitEffect(ATKEffectPre, 1f);
			}
			target = c.GetComponent<LifeBody> ();
			SendMessageToTarget ();
		}
	}
	
	protected override void SendMessageToTarget()
	{	
		// A body that already recovers keeps its current effect, and nothing is appended. A target
		// is not null-checked, so every player-layer collider here needs a LifeBody.
		if(target.GetComponent<AttributeRecover>() == null)
		{
			target.gameObject.AddComponent<AttributeRecover>().Init(Recover());
		}	
	}

	protected virtual int Recover()
	{
		return stat.ATK;
	}
}
