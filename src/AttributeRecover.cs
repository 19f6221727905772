using UnityEngine;

/// <summary>
/// Healing: the unit gets recover HP back (up to maxHP) once; while the state lasts it is not
/// healed again.
/// </summary>
public class AttributeRecover : CharAttribute
{
	public override CharAttributeType GetAttributeType() { return CharAttributeType.Recover; }

	public void Init(int recover)
	{
		if (target != null) {
			ATK = recover;
			isInit = true;
			UnderAttack();
			AddStateEffect(2f);
		} else {
			Destroy(this);
		}
	}

	public override void UnderAttack()
	{
		target.baseStat.HP = Mathf.Min(target.baseStat.HP + ATK, target.baseStat.maxHP);
		target.charHUD.ShowUnderAttackHUD(-ATK);
	}
}
