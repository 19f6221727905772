using UnityEngine;

/// <summary>
/// Dizziness: the unit is stunned for its time.
/// </summary>
public class AttributeVertigo : CharAttribute
{
	public override CharAttributeType GetAttributeType() { return CharAttributeType.Vertigo; }

	public void Init(float lifeTime)
	{
		if (target != null) {
			this.lifeTime = lifeTime;
			isInit = true;
			UnderAttack();
			AddStateEffect(0);
		} else {
			Destroy(this);
		}
	}

	// A new hit stuns again for the longer time.
	public void Append(float lifeTime)
	{
		if (this.lifeTime < lifeTime)
			this.lifeTime = lifeTime;
		UnderAttack();
	}

	public override void UnderAttack()
	{
		// A shot that has just killed leaves the dead unit dead.
		if (target.state != CharState.Death)
			target.StaticStateEvent(lifeTime);
	}
}
