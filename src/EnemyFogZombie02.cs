/*
 * Makes a stronger fog zombie whose ATK is doubled and whose HP grows by a fifth, which also
 * becomes its max HP.
 */
using UnityEngine;

/// <summary>
/// 僵尸-它表示强大
/// </summary>
public class EnemyFogZombie02 : EnemyFogZombie 
{
    protected override void Init()
    {
        base.Init();
        stat.ATK *= 2;
        stat.HP += stat.HP / 5;
        stat.maxHP = stat.HP;
    }
}
