using UnityEngine;

/// <summary>
/// 士兵 that runs to its target while farther than disRun, and walks closer in.
/// </summary>
public abstract class EnemyArmyStrong : Enemy
{
    public float disRun = 5f;
    protected abstract float runSpeed { get; }

    protected override void MoveToTarget()
    {
        if (Vector3.Distance(transform.position, attackTarget.transform.position) > disRun)
        {
            charAnim.RePlaceAnim("run", 0.2f);
            nav.destination = attackTarget.transform.position;
            nav.speed = runSpeed * baseStat.speedScale;
            nav.Resume();
        }
        else
        {
            base.MoveToTarget();
        }
    }
}
