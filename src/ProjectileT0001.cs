/*
 * A tower projectile that leaves all hit handling to ProjectileTower.
 */
using UnityEngine;

public class ProjectileT0001 : ProjectileTower
{
	protected override void SendMessageToTarget()
	{
		base.SendMessageToTarget();
	}
				
}
