/*
 * Sets up a thief enemy that picks one of two attack animations at random and schedules the hit
 * for each, and that handles its own damage. It only staggers when a hit is not lethal and enough
 * hits have been counted since its last stagger.
 */
using UnityEngine;

/// <summary>
/// 窃贼-瘦子
/// </summary>
public class EnemyCateranThin : Enemy 
{
    protected float attackWaitTime01 = 0.75f;
    protected float attackWaitTime02 = 0.75f;
    protected override void Attack()
    {
        LookAtTarget(attackTarget.transform.position);
        // Random.Range on ints excludes 11, so values 0 to 5 (6 of the 11 values) choose attack01.
        if (Random.Range(0, 11) < 6)
        {
            ATKAnim("attack01", 0.2f);
            // The hit delay shrinks as speed grows: with speedScale 1.5 the hit lands 0.75 / 1.5 =
            // 0.5 s later.
            Invoke("AttackSphere", attackWaitTime01 / baseStat.speedScale);
        }
        else
        {
            ATKAnim("attack02", 0.2f);
            Invoke("AttackSphere", attackWaitTime02 / baseStat.speedScale);
        }
    }
    protected override void UnderAttack(int atk,float hitRecover)
    {
        paramATKTime = 0;
        charHUD.DisplayHP();
        // The counter drops on every hit, so a stagger needs underAttackCount hits in a row before
        // it plays again.
        currentCount--;
        // A stagger happens only if the hit leaves HP above zero and the counter has run out.
        if (atk - baseStat.DEF < baseStat.HP && currentCount<=0)
        {
            state = CharState.UnderAttack;
            if (soundUnderAttack != null)
            {
                GetComponent<AudioSource>().clip = soundUnderAttack;
                GetComponent<AudioSource>().Play();
            }
            charAnim.PlayAfterStop("underAttack");
            // Cancelling the pending hit lets a stagger interrupt an attack that has started but
            // not yet landed.
            CancelInvoke("AttackSphere");
            currentCount = stat.underAttackCount;
        }
        paramTime = Time.time;
        // Damage is at least 1: ATK 10 against DEF 15 still removes 1 HP.
        int dmg = atk - baseStat.DEF;
        if (dmg > 0)
        {
            baseStat.HP -= dmg;
        }
        else
        {
            baseStat.HP -= 1;
            dmg = 1;
        }
        // HP of 0 or less is death.
        if (baseStat.HP <= 0)
        {
            state = CharState.Death;
            Death(1.6f);
        }
        charHUD.ShowUnderAttackHUD(dmg);
    }
}
