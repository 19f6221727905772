/*
 * Equippable item: Init points stat at eStat before base Init, so the sprite and object name use
 * the equipment key, and then works out eType from that key.
 */
using UnityEngine;

public class Equip : Props {
	public EquipType eType = EquipType.Weapon;
	
	public override PropsType PType(){
		return PropsType.Equip;
	}
	
//	必须同步数据
	void LateUpdate(){
		if(this.stat != eStat){
			stat = eStat;
		}
	}
	
	public StatEquip eStat = new StatEquip();
	
	public override void Init(){
		//此时换数据的关联stat
		stat = eStat;
		base.Init();
		EquipTypeById();
	}
	
	public void EquipTypeById(){
		string s = stat.strKey;
		if(s == null || s.Length < 1)
			return;	
		// The first substring that matches wins, so a key containing both "ring" and "weapon"
		// becomes Weapon; a key that matches none keeps the current eType.
		if(s.Contains("helmet"))
			eType = EquipType.Helmet;
		else if(s.Contains("cloth"))
			eType = EquipType.Cloth;
		else if(s.Contains("necklace"))
			eType = EquipType.Necklace;
		else if(s.Contains("weapon"))
			eType = EquipType.Weapon;
		else if(s.Contains("ring"))
			eType = EquipType.Ring;
		else if(s.Contains("boot"))
			eType = EquipType.Boot;
		else{
			Debug.Log("the name is unknow type,click here!!",gameObject);
		}
	}
}
