using UnityEngine;

/// <summary>
/// 僵尸怪
/// </summary>
public class EnemyNormalZombie : Enemy
{
}
