using UnityEngine;
/// <summary>
/// 敌人的属性
/// </summary>
[System.Serializable]// editor
public class StatEnemy : PropertiesLifeBody{
	public int EXP; // out put EXP 
	
	public int copper; // create copper 
	
	public int pctCopper; // 铜钱掉落概率 pctCopper 
	public int pctEXP; // 経験値掉落率 pctEXP 
	public int pctATK; //　ATK generate 
	public int pctDEF;// DEF generate 
	public int pctHP; // HP generate 

	/// <summary>
	/// Hit count allowed for this enemy. Not read by the shown code.
	/// </summary>
	public int underAttackCount=1; // 允许的攻击次数
	public StatEnemy Copy(){ // copy
		// Returns a StatEnemy clone, and also hides the base Copy.
		return (StatEnemy)this.MemberwiseClone();
	} // end copy
} // end StatEnemy
