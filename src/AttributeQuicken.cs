using UnityEngine;

/// <summary>
/// Haste: speedScale raised by quicken for its time.
/// </summary>
public class AttributeQuicken : CharAttribute
{
	protected float quicken;

	public override CharAttributeType GetAttributeType() { return CharAttributeType.Quicken; }

	public void Init(float lifeTime, float quicken)
	{
		if (target != null) {
			this.lifeTime = lifeTime;
			this.quicken = quicken;
			isInit = true;
			UnderAttack();
			AddStateEffect(0);
		} else {
			Destroy(this);
		}
	}

	public void Append(float lifeTime, float quicken)
	{
		// Undoes the current haste so that the stronger one is applied once.
		target.baseStat.speedScale -= this.quicken;
		if (this.quicken < quicken)
			this.quicken = quicken;
		if (this.lifeTime < lifeTime)
			this.lifeTime = lifeTime;
		UnderAttack();
	}

	public override void UnderAttack()
	{
		target.baseStat.speedScale += quicken;
	}

	public override void RemoveState()
	{
		target.baseStat.speedScale -= quicken;
		base.RemoveState();
	}
}
