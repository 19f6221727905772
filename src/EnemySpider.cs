using UnityEngine;

/// <summary>
/// 巨蜘蛛
/// </summary>
public class EnemySpider :Enemy
{
}
