/*
 * Makes a stronger army soldier: it runs one unit above its move speed, uses a run distance of 7,
 * and gets more HP, ATK and DEF after base setup.
 */
using UnityEngine;

/// <summary>
/// 士兵2
/// </summary>
public class EnemyArmyStrong02 : EnemyArmyStrong 
{
    protected override float runSpeed
    {
        get
        {
            return stat.moveSpeed + 1f;
        }
    }
    protected override void Init()
    {
        base.Init();
        disRun = 7f;
        // For example, HP 100 gains 100 / 10 * 3 = 30 and becomes 130, and max HP is then set to
        // match.
        stat.HP += stat.HP / 10 * 3;
        stat.maxHP = stat.HP;
        stat.ATK += stat.ATK / 10;
        stat.DEF += stat.DEF / 10;
    }
}
