using UnityEngine;


/// <summary>
/// 装备属性
/// </summary>
public class StatEquip : StatProps {
	
	public int upgradeCostByCopper; // costByCopper 
	public int upgradeCostByGlod; // cosrByGlod 
	
	// 强制类型
	public float force; // 强制
	public float hitRecover; // 硬性控制时间
	
	public StatEquip Copy(){ // copy
		// Shallow clone. Upgrade costs and force values carry over.
		return (StatEquip)this.MemberwiseClone();
	} // end copy
	
} // end StatEquip
