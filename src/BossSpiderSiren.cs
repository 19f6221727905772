/*
 * Four-pattern boss. Attack picks a pattern at random and schedules its fire method after a fixed
 * delay. Patterns 1 to 3 first run ColliderEvent, a body hit on every target in radius around the
 * boss, and then spawn their projectiles. Pattern 4 spawns projPre06 on the boss itself. Being hit
 * cancels all four scheduled fire methods, and the inherited cool-down action runs only when
 * KMTools.OddsByInt(10) is true.
 */
using UnityEngine;

public class BossSpiderSiren : Boss {

    public Transform[] firePointsByAttack01;
    public Projectile projPre02;
    public Projectile projPre03;
    public Projectile projPre06;

    private void FixedUpdate()
    {
        // UpdateState runs only after init, and only on fixed steps whose frame count is a
        // multiple of 5.
        if (isInit && Time.frameCount % 5 == 0)
        {
            UpdateState();
        }
    }

    protected override void Attack()
    {
        LookAtTarget(attackTarget.transform.position);

        // Range(1, 5) yields 1 to 4, and case 4 plays attack06 with CreateFire06.
        switch (UnityEngine.Random.Range(1, 5))
        {
            case 1:

                ATKAnim("attack01", 0.2f);

                foreach (Transform p in firePointsByAttack01)
                {
                    GameObject tip = (GameObject)GameObject.Instantiate(AssBossATKTip.self.assBossAttackPointPre, p.position, Quaternion.identity);

                    tip.transform.parent = ProjectileCtrl.self;

                    Destroy(tip, 5f);
                }

                // These delays are plain seconds and are not passed through InvokeAttackTime or
                // speedScale.
                Invoke("CreateFire01", 1.26f);

                break;

            case 2:
                ATKAnim("attack02", 0.2f);
                Invoke("CreateFire02", 1.20f);
                break;

            case 3:
                ATKAnim("attack03", 0.2f);
                Invoke("CreateFire03", 1.20f);
                break;

            case 4:
                ATKAnim("attack06", 0.2f);
                Invoke("CreateFire06", 1.20f);
                break;
        }
 
       
    }
    protected override void ColdDownAction()
    {
        if (KMTools.OddsByInt(10))
            base.ColdDownAction();
    }

    protected void ColliderEvent()
    {
        // The sphere is centred on the boss with the same radius the projectiles use, and only
        // layers in targetLM count.
        Collider[] colliders = Physics.OverlapSphere(transform.position, radius, targetLM);

        foreach (Collider c in colliders)
        {
            LifeBody lifeBody = c.GetComponent<LifeBody>();

            // Skips the boss's own LifeBody, so every other LifeBody in range takes a body hit.
            if (lifeBody != this)
                lifeBody.UnderAttackByBody(this);
        }
    }

    protected override void CanInvokeEventByUnderAttack()
    {
        // All four pattern methods are cancelled, so a hit stops whichever pattern is still
        // pending.
        CancelInvoke("CreateFire01");
        CancelInvoke("CreateFire02");
        CancelInvoke("CreateFire03");
        CancelInvoke("CreateFire06");
    }

    public void CreateFire01()
    {
        // The body hit lands before the projectiles from every point in firePointsByAttack01
        // spawn.
        ColliderEvent();

        foreach(Transform p in firePointsByAttack01)
        {
            AddProjectile(p.gameObject);
        }
    }

    public void CreateFire02()
    {
        ColliderEvent();

        AddProjectile02(firePoint.gameObject);
    }

    public virtual Projectile AddProjectile02(GameObject posGO)
    {
        Projectile p = KMTools.AddChild<Projectile>(posGO, projPre02, false, false, false);
        p.transform.parent = ProjectileCtrl.self;
        p.Init(this, attackTarget);
        return p;
    }

    public void CreateFire03()
    {
        ColliderEvent();

        Projectile p03_01 = AddProjectile03(firePoint.gameObject);

        // The two projPre03 shots leave firePoint at +40 and -40 degrees about z relative to the
        // boss facing.
        p03_01.transform.localRotation = transform.rotation * Quaternion.Euler(0, 0, 40);

        p03_01 = AddProjectile03(firePoint.gameObject);

        p03_01.transform.localRotation = transform.rotation * Quaternion.Euler(0, 0, -40);
    }

    public void CreateFire06()
    {
        // Spawned on the boss's own object rather than firePoint, and without a body hit.
        Projectile p = KMTools.AddChild<Projectile>(gameObject, projPre06, false, false, false);

        p.transform.parent = ProjectileCtrl.self;

        p.Init(this, attackTarget);
    }

    public virtual Projectile AddProjectile03(GameObject posGO)
    {
        Projectile p03 = KMTools.AddChild<Projectile>(posGO, projPre03, false, false, false);
        p03.transform.parent = ProjectileCtrl.self;
        p03.Init(this, attackTarget);
        return p03;
    }

	public override bool StaticStateEvent(float time)
	{
		return false;
	}

    protected virtual void OnDrawGizmosSelected()
    {
        if (firePoint != null)
        {
            Gizmos.color = Color.red;
            // Shows radius around firePoint in the editor when the boss is selected.
            Gizmos.DrawWireSphere(firePoint.position, radius);
        }
    }

}
