using UnityEngine;
// 物品属性
/// <summary>
/// 物==>道具==>物品
/// </summary>
public class StatGoods : StatProps{

	public int quantity; // 数量
	
	// 插入的位置
	public int slotPos; // 应该放置的位置
	
	public StatGoods Copy(){ // copy
		// Copies quantity and slotPos too. Reset them if the clone goes into another slot.
		return (StatGoods)this.MemberwiseClone();
	} // end copy
} // end goods
