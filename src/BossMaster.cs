/*
 * Four-pattern boss driven by a throttled FixedUpdate. Attack picks a pattern at random. Patterns
 * 1 and 2 store a tilt in weaponArcRot and schedule two CreateFire shots from firePoint 0.1 s
 * apart. Patterns 3 and 4 show 5-second warning tips at their own point arrays, then spawn
 * projMaster at each point through AddProjectile02. Being hit cancels every scheduled fire call,
 * and cool-down replays attack_idle.
 */
using UnityEngine;

public class BossMaster : Boss {

    public Projectile projMaster;
    public Transform[] firePointsByAttack03;
    public Transform[] firePointsByAttack04;

    protected float timeWaitAttack01 = 1.1f;

    protected float timeWaitAttack02 = 1.0f;

    /// <summary>
    /// Shared between Attack and the delayed CreateFire calls, so both shots of a pattern get the
    /// tilt that was chosen when the pattern began.
    /// </summary>
    private Quaternion weaponArcRot = Quaternion.identity;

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

        // Range(1, 5) yields 1 to 4, one value per pattern.
        switch (UnityEngine.Random.Range(1, 5))
        {
            case 1:
                ATKAnim("attack01", 0.2f);
                // The boss facing is tilted -30 degrees about z here and +30 in pattern 2.
                weaponArcRot = transform.rotation * Quaternion.Euler(0, 0, -30);
                Invoke("CreateFire", InvokeAttackTime(timeWaitAttack01));
                Invoke("CreateFire", InvokeAttackTime(timeWaitAttack01) + 0.1f);
                break;

            case 2:
                ATKAnim("attack02", 0.2f);
                weaponArcRot = transform.rotation * Quaternion.Euler(0, 0, 30);
                Invoke("CreateFire", InvokeAttackTime(timeWaitAttack02));
                Invoke("CreateFire", InvokeAttackTime(timeWaitAttack02) + 0.1f);
                break;

            case 3:

                foreach (Transform p in firePointsByAttack03)
                {
                    GameObject tip3 = (GameObject)GameObject.Instantiate(AssBossATKTip.self.assBossAttackPointPre, p.position, Quaternion.identity);

                    tip3.transform.parent = ProjectileCtrl.self;

                    Destroy(tip3, 5f);
                }

                ATKAnim("attack03", 0.2f);

                // The warning tips outlive this 2-second delay, so they are still visible when the
                // shots appear.
                Invoke("CreateFire02", InvokeAttackTime(2.0f));
                break;

            case 4:

                ATKAnim("attack04", 0.2f);

                foreach (Transform p in firePointsByAttack04)
                {
                    GameObject tip4 = (GameObject)GameObject.Instantiate(AssBossATKTip.self.assBossAttackPointPre, p.position, Quaternion.identity);

                    tip4.transform.parent = ProjectileCtrl.self;

                    Destroy(tip4, 5f);
                }

                Invoke("CreateFire03", InvokeAttackTime(1.0f));
                break;
        }
    }

    protected override void CanInvokeEventByUnderAttack()
    {
        // Clears every pending shot of all four patterns.
        CancelInvoke("CreateFire02");
        CancelInvoke("CreateFire");
        CancelInvoke("CreateFire03");
    }

    protected override void ColdDownAction()
    {
        // Replaces the inherited cool-down behaviour with a blend to attack_idle over 0.5 s.
        charAnim.RePlaceAnim("attack_idle", 0.5f);
    }

    protected Projectile AddProjectile02(GameObject posGO)
    {
        // The projectile is reparented under ProjectileCtrl.self and then initialized with this
        // boss and the current attackTarget.
        Projectile p = KMTools.AddChild<Projectile>(posGO, projMaster);
        p.transform.parent = ProjectileCtrl.self;
        p.Init(this, attackTarget);
        return p;
    }

    public void CreateFire()
    {
        projectile = AddProjectile(firePoint.gameObject);

        // This reads the weaponArcRot set by the latest Attack, and the projectile field is then
        // cleared.
        projectile.transform.localRotation = weaponArcRot;

        projectile = null;
    }

    public void CreateFire02()
    {
        // Each point gets one projectile, and the projectile field ends up holding the last one
        // spawned.
        foreach (Transform p in firePointsByAttack03)
        {
            projectile = AddProjectile02(p.gameObject);
        }
    }

    public void CreateFire03()
    {
        foreach (Transform p in firePointsByAttack04)
        {
            projectile = AddProjectile02(p.gameObject);
        }
    }

	public override bool StaticStateEvent(float time)
	{
		return false;
	}
}
