/*
 * Three-phase boss chosen by remaining HP. Above 66% it fires one shot. Between 33% and 66% it
 * fires four shots at half ATK. Below that it fires one shot at double ATK, and that shot gets 5
 * more speed. MoveToTarget runs when more than 10 units away and walks, with any walk sound, when
 * closer.
 */
using UnityEngine;

public class BossWestMan : Boss {

    /// <summary>
    /// For example, moveSpeed 3 gives 4.4, which is then multiplied by speedScale in MoveToTarget.
    /// </summary>
    protected float runSpeed { get { return stat.moveSpeed + 1.4f; } }

    protected float time01 = 0.57f;
    protected float time02 = 0.43f;
    protected float time03 = 0.70f;
    protected float time04 = 1.00f;
    protected float time05 = 1.27f;
    protected float time06 = 0.95f;

    protected int atk02 = 10;
    protected int atk03 = 10;

    protected override void Init()
    {
        base.Init();
        // Integer math: an ATK of 25 gives atk02 = 12 and atk03 = 50.
        atk02 = stat.ATK / 2;
        atk03 = stat.ATK * 2;
    }

    protected override void MoveToTarget()
    {
        if (attackTarget != null)
        {
            // The 10-unit distance picks the run or walk animation and the run or base speed, and
            // the destination is updated either way.
            if (Vector3.Distance(transform.position, attackTarget.transform.position) > 10)
            {
                charAnim.RePlaceAnim("run", 0.2f);

                nav.destination = attackTarget.transform.position;

                nav.speed = runSpeed * baseStat.speedScale;

                nav.Resume();
            }
            else
            {
                charAnim.RePlaceAnim("walk", 0.2f);

				if(soundWalk != null)
				{
					PlayAudioClip(soundWalk);
				}

                nav.destination = attackTarget.transform.position;

                nav.speed = baseStat.moveSpeed * baseStat.speedScale;

                nav.Resume();
            }
        }
    }

    protected override void Attack()
    {
        LookAtTarget(attackTarget.transform.position);

        // Phases run in order of falling HP: 0.8 takes the first branch, 0.5 the second and 0.2
        // the third.
        if (baseStat.HPPercent > 0.66f)
        {
            ATKAnim("attack01", 0.2f);

            Invoke("CreateFire", time01 / baseStat.speedScale);
        }
        else if (baseStat.HPPercent > 0.33f)
        {
            // stat.ATK is overwritten for this phase, and CreateFire compares it against atk03 to
            // detect the third phase.
            stat.ATK = atk02;

            ATKAnim("attack02", 0.2f);

            // At speedScale 1 these four shots come at 0.43, 0.70, 1.00 and 1.27 s.
            Invoke("CreateFire", time02 / baseStat.speedScale);
            Invoke("CreateFire", time03 / baseStat.speedScale);
            Invoke("CreateFire", time04 / baseStat.speedScale);
            Invoke("CreateFire", time05 / baseStat.speedScale);
        }
        else
        {
            stat.ATK = atk03;

            ATKAnim("attack03", 0.2f);

            Invoke("CreateFire", time06 / baseStat.speedScale);
        }

    }

	public override bool StaticStateEvent(float time)
	{
		return false;
	}

    private void CreateFire()
    {
        // A pending shot does nothing if the target is gone by the time it fires.
        if (attackTarget == null)
        {
            return;
        }

        projectile = AddProjectile(firePoint.gameObject);

        // Only shots fired while stat.ATK equals atk03 get the extra speed.
        if (stat.ATK == atk03)
        {
            ChangeProjectileSpeed();
        }
    }

    private void ChangeProjectileSpeed()
    {
        if (projectile != null)
        {
            projectile.speed += 5f;
        }
    }
}
