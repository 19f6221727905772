using UnityEngine;

/// <summary>
/// Confusion: for its time the enemy attacks its own kind.
/// </summary>
public class AttributeChaos : CharAttribute
{
	protected int oldLM; // the unit's own target mask, given back at the end

	public override CharAttributeType GetAttributeType() { return CharAttributeType.Chaos; }

	public void Init(float lifeTime)
	{
		if (target != null) {
			this.lifeTime = lifeTime;
			oldLM = target.targetLM;
			isInit = true;
			UnderAttack();
			AddStateEffect(0);
		} else {
			Destroy(this);
		}
	}

	public void Append(float lifeTime)
	{
		if (this.lifeTime < lifeTime)
			this.lifeTime = lifeTime;
	}

	public override void UnderAttack()
	{
		target.ChangeTargetLM(LayerMaskCtrl.enemyLM);
		target.SetAttackTarget(null);
	}

	public override void RemoveState()
	{
		target.ChangeTargetLM(oldLM);
		target.SetAttackTarget(null);
		base.RemoveState();
	}
}
