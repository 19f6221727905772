using UnityEngine;

/// <summary>
/// 宝箱钥匙 dropped now and then by an enemy; each one collected counts in the player's boxKeys,
/// the keys for the chests.
/// </summary>
public class BoxKey : CollectItem
{
    public void Init(Vector3 pos)
    {
        transform.position = pos;
    }

    public override void CollectEvent(GameObject target)
    {
        AchievementCtrl.curAch.boxKeys++;
        Destroy(gameObject);
    }
}
