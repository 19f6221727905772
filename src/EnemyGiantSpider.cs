/*
 * Sets up a giant spider with half again as much HP and a tenth more ATK, which picks one of two
 * timed attacks at random.
 */
using UnityEngine;

/// <summary>
/// 怪物-巨型蜘蛛
/// </summary>
public class EnemyGiantSpider : Enemy 
{
    protected float attackWaitTime01 = 0.33f;
    protected float attackWaitTime02 = 0.4f;
    protected override void Init()
    {
        base.Init();
        stat.HP += stat.HP / 2;
        stat.maxHP = stat.HP;
        stat.ATK += stat.ATK / 10;
    }
    protected override void Attack()
    {
        LookAtTarget(attackTarget.transform.position);
        // The int overload returns 0 or 1, so each attack has an even chance. Each delay is
        // divided by speedScale.
        if (Random.Range(0, 2) == 0)
        {
            ATKAnim("attack01", 0.2f);
            Invoke("AttackSphere", attackWaitTime01 / baseStat.speedScale);
        }
        else
        {
            ATKAnim("attack02", 0.2f);
            Invoke("AttackSphere", attackWaitTime02 / baseStat.speedScale);
        }
    }
}
