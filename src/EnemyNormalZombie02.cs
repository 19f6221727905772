/*
 * Makes a somewhat stronger zombie with a fifth more ATK and DEF after base setup.
 */
using UnityEngine;

/// <summary>
/// 僵尸-它表示有点强
/// </summary>
public class EnemyNormalZombie02 : Enemy 
{
    protected override void Init()
    {
        base.Init();
        stat.ATK += stat.ATK / 5;
        stat.DEF += stat.DEF / 5;
    }
}
