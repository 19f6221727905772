/*
 * Sets up a boss projectile that runs a single hit check 0.1 s after base initialisation. Update
 * is empty, so it does no per-frame work of its own.
 */
using UnityEngine;

//专门为水晶帝王定制的子弹
public class ProjBossEmperor01 : ProjectileEnemy
{
    void Update()
    {
    }
    public override void Init(LifeBody parent, LifeBody t)
    {
        base.Init(parent, t);
        Invoke("ColliderEvent", 0.1f);
    }
    protected override void ColliderEvent()
    {
        base.ColliderEvent();
    }
}
