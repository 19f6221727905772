/*
 * Moves straight toward the target on the horizontal plane while isMove is set and a target
 * exists.
 */
using UnityEngine;

public class ProjectileZombieGeneral : ProjectileEnemy
{
    
    protected override void Move()
    {
		if (isMove && target != null)
		{
			Vector3 lookPos = target.transform.position;
			lookPos.y = transform.position.y;
			transform.LookAt(lookPos);
			transform.position += transform.forward * speed * Time.deltaTime;
		}
    }
}
