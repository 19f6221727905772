using UnityEngine;

/// <summary>
/// 中毒: while it lasts the body's DEF is lowered by DEF and it loses ATK (less its DEF) each
/// second.
/// </summary>
public class AttributePoison : CharAttribute
{
    protected int DEF;

    void LateUpdate()
    {
        // Ends with the body's death.
        if (target.state == CharState.Death)
            RemoveState();
    }

    public override CharAttributeType GetAttributeType() { return CharAttributeType.Poison; }

    public void Init(float lifeTime, int DEF, int ATK)
    {
        this.lifeTime = lifeTime;
        this.DEF = DEF;
        this.ATK = ATK;
        target.baseStat.DEF -= DEF;
        isInit = true;
        InvokeRepeating("UnderAttack", 1f, 1f);
        AddStateEffect(lifeTime);
    }

    /// <summary>
    /// Stacking keeps the stronger value of each setting.
    /// </summary>
    public void Append(float lifeTime, int DEF, int ATK)
    {
        if (this.lifeTime < lifeTime)
            this.lifeTime = lifeTime;
        if (this.DEF < DEF)
        {
            target.baseStat.DEF -= DEF - this.DEF;
            this.DEF = DEF;
        }
        if (this.ATK < ATK)
            this.ATK = ATK;
    }

    public override void UnderAttack()
    {
        target.HighUnderAttack(ATK, false);
    }

    public override void RemoveState()
    {
        // Gives the DEF back once.
        target.baseStat.DEF += DEF;
        DEF = 0;
        base.RemoveState();
    }
}
