/*
 * A tower that collects loot. It targets the loot layer and sends CollectEvent, with itself as the
 * collector, to every collider within ATKRange of the fire point. This runs every 15 frames from
 * UpdateState while the tower is alive, and also every 500 frames from Update once it is set up.
 */
using UnityEngine;

public class T_Denfence : Tower 
{
	void Update () 
	{
		if(isInit && Time.frameCount % 500 == 0)
		{
            Attack();
        }
    }

	protected override void LookAtTarget(Vector3 pos)
	{

	}
	
	protected override void Init()
	{
		base.Init ();
		// This replaces whatever layer base Init set, so attacks reach only loot.
		targetLM = LayerMaskCtrl.lootLM;
	}

	protected override void Attack()
	{
		Collider[] colliders = Physics.OverlapSphere (firePoint.position, stat.ATKRange, targetLM);
		foreach (Collider c in colliders)
		{
			// DontRequireReceiver lets colliders with no CollectEvent pass without error.
			c.SendMessage(
				"CollectEvent" ,gameObject ,SendMessageOptions.DontRequireReceiver);
		}
	}

	protected override void UpdateState()
	{
		if(state == CharState.Death)
		{
			Death(2f);
		}
		else
		{
			// HP at or below zero switches the tower to Death and skips this frame's collection.
			// Death(2f) then runs from the next update.
			if(baseStat.HP <= 0)
			{
				state = CharState.Death;
				return;
			}
			
			Timing();
			if(Time.frameCount % 15 == 0)
			{
				Attack();
			}
		}
	}
}
