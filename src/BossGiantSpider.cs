using UnityEngine;

public class BossGiantSpider : Boss {

    protected float attackWaitTime01 = 0.33f;
    protected float attackWaitTime02 = 0.40f;

    protected override void Attack()
    {
        base.LookAtTarget(attackTarget.transform.position);

        if (UnityEngine.Random.Range(0, 2) == 0)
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
