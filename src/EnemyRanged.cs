/*
 * Sets up a ranged enemy that fires a projectile a fixed delay after its attack animation starts,
 * and that drops any live projectile and any pending shot when it is hit.
 */
using UnityEngine;

/// <summary>
/// 具有攻击类型的怪
/// </summary>
public class EnemyRanged : Enemy 
{
    public float waitTimeAttack = 0.5f;//攻击后发射子弹的延迟
    protected override void Attack()
    {
        // Only one projectile is kept, so the previous one is destroyed before a new attack.
        if (projectile != null)
        {
            Destroy(projectile.gameObject);
        }
        ATKAnim("attack01", 0.2f);

        // The animation has already started, so losing the target falls back to idle.
        if (attackTarget == null)
        {
            state = CharState.Idle;
            return;
        }
        LookAtTarget(attackTarget.transform.position);
        // This delay is not divided by speedScale, unlike the melee enemies.
        Invoke("CreateFire", waitTimeAttack);
    }
    protected virtual void CreateFire()
    {
        // The target may have been lost during the delay, so no projectile is made.
        if (attackTarget == null)
        {
            return;
        }
        projectile = AddProjectile(firePoint.gameObject);
    }
    protected override void UnderAttack(int atk, float hitRecover)
    {
        if (projectile != null)
        {
            Destroy(projectile.gameObject);
        }
        // A hit cancels the pending shot, so it is never fired.
        CancelInvoke("CreateFire");
        base.UnderAttack(atk, hitRecover);
    }
}
