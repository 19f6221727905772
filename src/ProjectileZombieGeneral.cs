using UnityEngine;

public class ProjectileZombieGeneral : ProjectileEnemy
{
    
    protected override void Move()
    {
		// Chases on the ground plane only while isMove is set and a target exists.
		if (isMove && target != null)
		{
			Vector3 direction = target.transform.position;
			direction.y = transform.position.y;
			transform.LookAt(direction);
			transform.position += transform.forward * speed * Time.deltaTime;
		}
    }
}
