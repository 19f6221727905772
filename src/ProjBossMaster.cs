/*
 * Sets up a boss projectile with no model that copies the stats of the parent Enemy, runs one hit
 * check 0.4 s after init, and destroys itself after destoryTime.
 */
using UnityEngine;

//专门给runemaster boss定制的子弹,它是魔法子弹，子弹是没有模型
public class ProjBossMaster : ProjectileEnemy
{
    void Update()
    {
    }
    public override void Init(LifeBody parent, LifeBody t)
    {
        target = t;
        // The parent must have an Enemy component, or this line throws.
        eStat = parent.GetComponent<Enemy>().stat.Copy();
        baseStat = eStat;
        this.parent = parent;
        this.isInit = true;
        targetLM = parent.targetLM;
        Destroy(gameObject, destoryTime);
        Invoke("ColliderEvent", 0.4f);
    }   
}
