using UnityEngine;

// LifeBody Poperties
public class PropertiesLifeBody : Properties{
	public int HP=1; // curHP 
	public float ATKRange=2f; //  ATKRange 
	public float ATKInterval=1f; // ATKInterval 
	public float lookRange=4f; // lookRange 
	
	public int ATK; //  ATK 
	public int DEF; //  Def 
	public float moveSpeed; //  speed 
	public float hitRecover; //  hitRecover 
	public float force; //  force 
	
	public int maxHP=10; // maxHP 
	// 最大血量基础属性 百分比
	public float HPPercent{ // HPPercent 
		get{
			// 如果血越界了
			if(HP<0)return 0;
			// For example, HP 5 and maxHP 10 give 0.5. HP above maxHP gives more than 1.
			return HP*1f/maxHP;
		} // end get
	} // end HPPercent 
	/// <summary>
	/// 影响速度倍率.
	/// </summary>
	public float speedScale=1f; // speedScale 
	
	public PropertiesLifeBody Copy(){ // this copy 
		// Shallow copy. All fields here are numbers or strings, so the copy changes independently.
		// The clone keeps the runtime type, even for a subclass.
		return (PropertiesLifeBody)this.MemberwiseClone();
	} // end this copy 
} // end PropertiesLifeBody 
