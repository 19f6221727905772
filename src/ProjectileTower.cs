/*
 * The base for tower projectiles. Init copies the owning Tower's stats, aims at the target and
 * starts the destroy timer. Each ColliderEvent hands every enemy-layer life body within the radius
 * to SendMessageToTarget as the current target.
 */
using UnityEngine;

public class ProjectileTower :Projectile
{	
	protected StatTower stat;
	public GameObject ATKEffectPre;

	public override void Init (LifeBody parent, LifeBody t)
	{
		stat = parent.GetComponent<Tower> ().stat.Copy ();
		this.parent = parent;
		// The target t must not be null here, so projectiles made without a target need an Init of
		// their own.
		LookAtTarget(t.transform.position);
		target = t;
		baseStat = stat;
		isInit = true;
		Destroy (gameObject, destoryTime);
	}

	protected override void ColliderEvent ()
	{
		Collider[] hitColliders = Physics.OverlapSphere (transform.position, radius, LayerMaskCtrl.enemyLM);
		foreach (Collider c in hitColliders)
		{
			if (ATKEffectPre != null)
			{
				AddHitEffect(ATKEffectPre, 1f);
			}
			target = c.GetComponent<LifeBody> ();
			SendMessageToTarget ();
		}
	}

	protected override void LookAtTarget(Vector3 pos)
	{
		if(parent)
		{
			// A target at the owner's height, within 0.1, is aimed at level so the projectile
			// flies flat. Otherwise the aim point is raised by 1.5, so target y 0 becomes 1.5.
			if(Mathf.Abs(pos.y - parent.transform.position.y) < 0.1f)
				pos.y = transform.position.y;
			else
				pos.y += 1.5f;
		}
		else
			pos.y += 1.5f;
		
		transform.LookAt (pos);
	}
}
