/*
 * Single-attack boss whose delayed hit first spawns one projectile at proPos and then runs the
 * inherited AttackSphere.
 */
using UnityEngine;

public class B_RedRock : Boss {

    public GameObject proPos;

    public float waitTimeForATK01 = 0.5f;

    /// <summary>
    /// 攻击逻辑
    /// </summary>
    protected override void Attack()
    {
        LookAtTarget(attackTarget.transform.position);

        ATKAnim("attack01", 0.2f);

        if (soundAttack != null)
        {
            GetComponent<AudioSource>().clip = soundAttack;
            GetComponent<AudioSource>().Play();
        }

        // The delay shrinks as speed rises: with the default 0.5 s and a speedScale of 2,
        // AttackSphere runs 0.25 s after the animation starts.
        Invoke("AttackSphere", waitTimeForATK01 / baseStat.speedScale);
    }

    /// <summary>
    /// 执行攻击
    /// </summary>
    protected override void AttackSphere()
    {
        AddProjectile(proPos);

        base.AttackSphere();
    }
}
