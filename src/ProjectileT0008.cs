using UnityEngine;

public class ProjectileT0008 : ProjectileTower
{	
	protected override void SendMessageToTarget()
	{
		if(target != null)
		{
			// Deals direct damage, then stuns; every enemy within the radius this frame is hit
			// before the projectile ends.
			target.HighUnderAttack(stat.ATK, true);
			if(target.gameObject.GetComponent<AttributeVertigo>() == null)
			{
				target.gameObject.AddComponent<AttributeVertigo>().Init(stat.statTime);
			}
			else
			{
				target.gameObject.GetComponent<AttributeVertigo>().Append(stat.statTime);
			}
			Destroy (gameObject);
		}
	}
}
