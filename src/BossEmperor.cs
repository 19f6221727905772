/*
 * Three-pattern boss. Its throttled FixedUpdate drives UpdateState, and each Attack picks one
 * pattern at random. A pattern shows warning tips where needed and schedules CreateFire01,
 * CreateFire02 or CreateFire03 through Invoke. pointIndexByATK01 carries the next fire point
 * across the staggered CreateFire01 calls. Taking a hit runs CanInvokeEventByUnderAttack, which
 * cancels every pending fire call.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossEmperor : Boss {

    public List<Transform> firePoints01;
    public Projectile projPre03;

    protected int pointIndexByATK01 = 0;
    
    protected float atkTime01 = 1.53f;
    protected float atkTime02 = 1.75f;
    protected float atkTime03 = 2.27f;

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

        // The int overload of Range excludes its upper bound, so this yields 1, 2 or 3.
        switch (UnityEngine.Random.Range(1, 4))
        {

            case 1:

                // Resetting the index makes the staggered CreateFire01 calls walk firePoints01
                // from the first point.
                pointIndexByATK01 = 0;
                ATKAnim("attack01", 0.2f);
                for (int i = 0; i < firePoints01.Count; i++)
                {
                    GameObject tip = (GameObject)GameObject.Instantiate(AssBossATKTip.self.assBossAttackPointPre, firePoints01[i].position, Quaternion.identity);

                    tip.transform.parent = ProjectileCtrl.self;

                    Destroy(tip, 2f);

                    // Each point gets its warning tip at once, but its shot is offset by 0.15 s:
                    // with three points the shots come at T, T+0.15 and T+0.3, where T is
                    // InvokeAttackTime(1.53).
                    Invoke("CreateFire01", InvokeAttackTime(atkTime01) + i * 0.15f);
                }
                break;

            case 2:

                ATKAnim("attack02", 0.2f);

                // This schedules 80 shots 0.03 s apart, so the barrage lasts about 2.37 s after
                // the start delay.
                for (int i = 0; i < 80; i++)
                {
                    Invoke("CreateFire02", InvokeAttackTime(atkTime02) + i * 0.03f);
                }

                break;

            case 3:

                // Enumerating a Transform visits its direct children, so the tips and the later
                // shots use the children of firePoint after it is moved onto the boss.
                firePoint.position = transform.position;

                ATKAnim("attack03", 0.2f);

                foreach (Transform p in firePoint)
                {
                    GameObject tip2 = (GameObject)GameObject.Instantiate(AssBossATKTip.self.assBossAttackPointPre, p.position, Quaternion.identity);

                    tip2.transform.parent = ProjectileCtrl.self;

                    Destroy(tip2, 2f);                                           
                }

                Invoke("CreateFire03", InvokeAttackTime(atkTime03));

                break;

            default:

                break;
        }
    }

    protected override void CanInvokeEventByUnderAttack()
    {
        // Cancels all three scheduled fire methods, so an interrupted pattern fires nothing more.
        CancelInvoke("CreateFire03");
        CancelInvoke("CreateFire01");
        CancelInvoke("CreateFire02");
    }

    protected void CreateFire01()
    {
        // Wraps back to the first point, so extra calls reuse firePoints01 from the start.
        if (pointIndexByATK01 >= firePoints01.Count)
        {
            pointIndexByATK01 = 0;
        }
        AddProjectile(firePoints01[pointIndexByATK01].gameObject);

        pointIndexByATK01++;
    }

    protected void CreateFire02()
    {
        // Range(-7, 8) gives whole numbers from -7 to 7, so each shot starts on a 15 by 15 grid of
        // points around the boss.
        int offsetX = UnityEngine.Random.Range(-7, 8);
        int offsetZ = UnityEngine.Random.Range(-7, 8);

        firePoint.position = transform.position + new Vector3(offsetX, 0, offsetZ);

        AddProjectile(firePoint.gameObject);
    }

    protected void CreateFire03()
    {
        foreach (Transform p in firePoint)
        {
            AddProjectile03(p.gameObject);
        }
    }

    protected Projectile AddProjectile03(GameObject posGO)
    {
        // The projectile is reparented under ProjectileCtrl.self and then initialized with this
        // boss and the current attackTarget.
        Projectile p = KMTools.AddChild<Projectile>(posGO, projPre03);
        p.transform.parent = ProjectileCtrl.self;
        p.Init(this, attackTarget);
        return p;
    }

	public override bool StaticStateEvent(float time)
	{
		return false;
	}
}
