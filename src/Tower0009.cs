/*
 * A tower that fires without aiming, since LookAtTarget does nothing. When IsATKTime allows,
 * Attack plays the sound and animation, spawns a projectile at the fire point with no target and
 * moves it under ProjectileCtrl.self.
 */
using UnityEngine;

public class Tower0009 : Tower
{

	protected override void LookAtTarget(Vector3 pos)
	{

	}

	protected override void UpdateState()
	{
		if(state == CharState.Death)
		{
			Death(2f);
		}
		else
		{
			if(baseStat.HP <= 0)
			{
				state = CharState.Death;
				return;
			}

			Timing();
			if(IsATKTime())
			{
				Attack();
				// The time of this attack is stored in paramTime after each shot.
				paramTime = Time.time;
			}
		}
	}

	protected override void Attack()
	{
		if (projectilePre)
		{
			if (soundATK != null)
			{
				GetComponent<AudioSource>().clip = soundATK;
				GetComponent<AudioSource>().Play();
			}
			if (charAnim != null)
			{
				if (charAnim.GetComponent<Animation>() != null)
				{
					charAnim.RePlaceAnim("attack", 0.2f);
				}
			}
			Projectile pro = KMTools.AddChild<Projectile>(firePoint.gameObject, projectilePre, false, true, false);
			// The projectile is given a null target, so its prefab needs an Init that never reads
			// the target, as ProjectileTower's own Init does.
			pro.Init(this, null);
			pro.transform.parent = ProjectileCtrl.self;
		}
	}
	
}
