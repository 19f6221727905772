/*
 * Projectile that follows its target on the horizontal plane. Every timeCreateDis seconds it
 * spawns a projPre shot at its own position, credited to the same parent and target. It destroys
 * itself when the parent or the target is gone.
 */
using UnityEngine;

public class ProjFollowCreate : ProjectileEnemy {

	public Projectile projPre;
	public float timeCreateDis = 1.8f;

	private void Update()
	{
		if(!isInit)
		{
			return;
		}
		Move();
	}

	public override void Init(LifeBody parent, LifeBody t)
	{
		base.Init(parent, t);
		// The first shot spawns at once, and later ones follow every 1.8 s by default.
		InvokeRepeating("CreateFire", 0f, timeCreateDis);

	}

	protected void CreateFire()
	{
		if(parent == null)
		{
			Destroy(gameObject);
			return;
		}

		Projectile p = KMTools.AddChild<Projectile>(gameObject, projPre);
		p.transform.parent = ProjectileCtrl.self;
		p.Init(parent, target);
	}

	protected override void Move()
	{
		if(target != null)
		{
			Vector3 lookPos = target.transform.position;
			// Matching the y value keeps the projectile level as it turns to face the target.
			lookPos.y = transform.position.y;
			transform.LookAt(lookPos);
			transform.position += transform.forward * speed * Time.deltaTime;
		}else{
			CancelInvoke("CreateFire");
			Destroy(gameObject);
		}
	}
}
