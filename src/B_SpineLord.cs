/*
 * Boss that faces the target and plays attack01 with its sound. After waitTimeForATK01 divided by
 * speedScale, its AttackSphere spawns a volley of projectiles and then runs the inherited sphere
 * hit.
 */
using UnityEngine;

public class B_SpineLord : Boss {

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

        Invoke("AttackSphere", waitTimeForATK01 / baseStat.speedScale);
    }

    /// <summary>
    /// 执行攻击
    /// </summary>
    protected override void AttackSphere()
    {
        // All three projectiles start from the same proPos position in the same call.
        AddProjectile(proPos);
        AddProjectile(proPos);
        AddProjectile(proPos);
        base.AttackSphere();
    }
}
