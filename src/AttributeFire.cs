using UnityEngine;

/// <summary>
/// Attribute fire.持续伤害 的燃烧状态
/// </summary>
public class AttributeFire : CharAttribute {
	protected float frequency = 2.0f;

	void LateUpdate(){
		// Removes the burning state and the component as soon as the target dies.
		if (target.state == CharState.Death){
			RemoveState();
			Destroy(this);
		}
	}

	public override CharAttributeType GetAttributeType(){
		return CharAttributeType.Fire;
	}

	public void Init(float lifeTime,int ATK,float frequency){
		if (target != null) {
			this.lifeTime = lifeTime;
			this.ATK = ATK;
			this.frequency = frequency;
			isInit = true;
			// The first damage tick comes after one full period, not straight away.
			InvokeRepeating ("UnderAttack", frequency, frequency);
			AddStateEffect(lifeTime);
		} else {
			Destroy(this);
		}
	}
	public override void UnderAttack(){
		target.HighUnderAttack(ATK, false);
	}

	/// <summary>
	/// Stacking keeps the stronger value of each setting; a faster frequency restarts the ticks at
	/// the new rate.
	/// </summary>
	public void Append(float lifeTime,int ATK,float frequency){
		if (this.ATK < ATK) {
			this.ATK = ATK;
		}
		if (this.frequency > frequency) {
			this.frequency = frequency;
			CancelInvoke ("UnderAttack");
			InvokeRepeating ("UnderAttack", frequency, frequency);
		}
		if (this.lifeTime < lifeTime) {
			this.lifeTime = lifeTime;
		}
	}
}
