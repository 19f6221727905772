using UnityEngine;

/// <summary>
/// Stat level.
/// 关卡的属性
/// 英雄等级 怪物等级均属于关卡的属性
/// </summary>
public class StatLevel {
	public int ATK;
	public int DEF;
	public int copper;  // 铜钱
	public int EXP; // 经验值
	public int trapATK; // 陷阱攻击力
	public int underAttackCount; //

	public int lootCopper; // 通关掉落铜钱
	public int lootEXP; // 通关掉落经验值
	public int lootGold; // 通关掉落元宝
	
	public float force;

	public string level="InitLevel_1_1"; // Level 
	public int levelIndex=1; // levelIndex 
	public int HP=10; // HP 
	
	public int enemyCount=1; // 敌人数量
	
	/// <summary>
	/// Empty string means no entry. The gear slots below follow the same convention.
	/// </summary>
	public string lootEquip=string.Empty; // 战利品掉落
	
	// equip 
	public string weapon=string.Empty; // 武器
	public string armor=string.Empty; // 盔甲
	public string bagua=string.Empty; // 八卦护符
	public string boot=string.Empty; // 鞋
	public string aNch=string.Empty; // 安卡
	public string necklace=string.Empty; // 项链

	public StatLevel Copy(){ // this copyt
		// All fields are values or strings, so the clone can be edited without touching the
		// source.
		return (StatLevel)this.MemberwiseClone();
	} // end copy
} // end StatLevel 
