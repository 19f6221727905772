/*
 * Makes a tougher tree monster that adds a tenth to ATK and DEF and a fifth to HP after base
 * setup, and that adds a tower base at its own position when it dies.
 */
using UnityEngine;

/// <summary>
/// 八卦树
/// </summary>
public class EnemyBaguaTreeMonster : EnemyTreeMonster 
{
    protected override void Init()
    {
        base.Init();
        stat.ATK += stat.ATK / 10;
        stat.DEF += stat.DEF / 10;
        stat.HP += stat.HP / 5;
        stat.maxHP = stat.HP;
    }
    protected override void Death(float time)
    {
        TowerCtrl.self.AddTowerBase(transform.position);
        base.Death(time);
    }
}
