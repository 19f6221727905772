/*
 * Enemy variant whose Init cuts HP by 40 percent and raises ATK by a quarter.
 */
using UnityEngine;

public class EnemyArmyNormal02 : EnemyArmyNormal
{
    protected override void Init()
    {
        base.Init();
        stat.HP -= stat.HP / 10 * 4;
        stat.maxHP = stat.HP;
        stat.ATK += stat.ATK / 4;
    }
}
