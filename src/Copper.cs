using UnityEngine;

/// <summary>
/// 铜钱 dropped by an enemy; collected by the hero's tap or a tower's pull into the level's copper.
/// </summary>
public class Copper : CollectItem
{
    protected int copper;

    public void Init(int copper)
    {
        this.copper = copper;
        // The piles of one drop lie apart.
        transform.position += new Vector3(Random.Range(-10, 11) / 10f, 0, Random.Range(-10, 11) / 10f);
    }

    public override void CollectEvent(GameObject target)
    {
        GUICtrl.self.copperCount += copper;
        copper = 0;
        Destroy(gameObject);
    }
}
