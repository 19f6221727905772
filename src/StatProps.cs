using UnityEngine;
/// <summary>
/// 所有道具的基类
/// </summary>
[System.Serializable]
public class StatProps : Properties {

	public int HP; // newHP
	public int MP; // new MP
	
	public int ATK;//
	public int DEF; // Def 
	public float moveSpeed; // 
	public float ATKRange; //atkRange 
	public float ATKInterval;// atkInterval 
	
	public int maxHP; // 最大血量
	public int maxMP; // 最大MP
	
	public int MPRecover; //恢复量
	
	public int price_coin;   // coinPrice 
	public int price_gold;   // goldPrice 

}//end StatProps
