/*
 * Sets up a boss projectile that copies the parent Enemy's stats at half ATK and runs a hit check
 * every 0.3 s from spawn until destoryTime ends. Each target it hits is poisoned for 10, or has an
 * existing poison extended, and then takes the projectile's damage.
 */
using UnityEngine;

public class ProjBossSpiderSiren01 : ProjectileEnemy
{
    void Update()
    {
       
    }
    public override void Init(LifeBody parent, LifeBody t)
    {
        target = t;
        eStat = parent.GetComponent<Enemy>().stat.Copy();
        baseStat = eStat;
        this.parent = parent;
        this.isInit = true;
        targetLM = parent.targetLM;
        baseStat.ATK /= 2;//减少攻击力
        Destroy(gameObject, destoryTime);
        // The first check runs at once and the checks repeat until the object is destroyed.
        InvokeRepeating("ColliderEvent", 0, 0.3f);
    }
    protected  override void SendMessageToTarget()
    {
        // The parent is skipped, so the boss never poisons itself.
        if (target != null && target != parent)
        {
            // A target gets at most one AttributePoison component, and later hits call Append on
            // it.
            if (target.gameObject.GetComponent<AttributePoison>() == null)
            {
                target.gameObject.AddComponent<AttributePoison>().Init(10,eStat.DEF/2,eStat.ATK/2);
            }
            else
            {
                target.gameObject.GetComponent<AttributePoison>().Append(10, eStat.DEF / 2, eStat.ATK / 2);
            }
            target.UnderAttackByPro(this);
        }
    }

}
