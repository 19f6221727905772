/*
 * Sets up a boss attack projectile that needs a target. It copies the parent's stats, faces the
 * target and then turns by a random angle.
 */
using UnityEngine;

/// <summary>
/// 脊骨领主怪物，使Boss从地底冒出的子弹
/// </summary>
public class P_B_SpineLord : P_A_Fire 
{
    public override void Init(LifeBody parent, LifeBody t)
    {
        if (!t)
        {
            // Without a target, the projectile is removed at once and is never initialised.
            DestroyImmediate(gameObject);
            return;
        }
        target = t;
        LookAtTarget(t.transform.position);
        baseStat = parent.baseStat.Copy();//继承父节点的属性
        this.parent = parent;
        isInit = true;
        Destroy(gameObject, destoryTime);
        // The int overload gives an angle from -120 to 119 degrees around the vertical axis.
        transform.Rotate(Vector3.up,Random.Range(-120,120));//旋转下
    }
}
