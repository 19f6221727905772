/*
 * Links the six character equipment slots to the equipped stats kept by GM. Init rebuilds every
 * slot from GM, while EquipSlot.Replace writes changes back to GM and saves. Drop chooses between
 * swapping, moving and snapping an item back. The sound clips live here and slots read them
 * through the static self, so Awake must run before any slot plays audio.
 */
using UnityEngine;

public class EquipCtrl : MonoBehaviour {
	//关联角色的装备
	public EquipSlot charWeapon,charArmor,charHelmet;
	public EquipSlot charNecklace,charBoot,charRing;
	
	public AudioClip s_Weapon_Click,s_Cloth_Click,s_Boot_Click,s_Necklace_Click,s_Helmet_Click,s_Ring_Click;
	public AudioClip s_Weapon_Drop,s_Cloth_Drop,s_Boot_Drop,s_Necklace_Drop,s_Helmet_Drop,s_Ring_Drop;
	public AudioClip s_Weapon_Equip,s_Cloth_Equip,s_Boot_Equip,s_Necklace_Equip,s_Helmet_Equip,s_Ring_Equip;
	
	public static EquipCtrl self;
	/// <summary>
	/// Each of these properties queries GM on every access; nothing is cached.
	/// </summary>
	StatEquip statWeapon{
		get{return GM.GetEquipped(EquipType.Weapon);}
	}
	
	StatEquip statArmor{
		get{return GM.GetEquipped(EquipType.Cloth);}
	}
	
	StatEquip statHelmet{
		get{return GM.GetEquipped(EquipType.Helmet);}
	}
	
	StatEquip statNecklace{
		get{return GM.GetEquipped(EquipType.Necklace);}
	}
	
	StatEquip statBoot{
		get{return GM.GetEquipped(EquipType.Boot);}
	}
	
	StatEquip statRing{
		get{return GM.GetEquipped(EquipType.Ring);}
	}
	void Awake(){
		self = this;
	}
	
	public void Init(){
		LoadEquip();
	}
	
	/// <summary>
	/// For each slot, any existing item object is destroyed first so that reloading never stacks
	/// two items. A new item is then built only if GM holds a stat for that type.
	/// </summary>
	protected void LoadEquip(){
		//武器
		if(charWeapon.props != null)
			Destroy(charWeapon.props.gameObject);
		if(statWeapon != null){
			EquipInit(charWeapon,statWeapon);
		}
		//甲
		if(charArmor.props != null)
			Destroy(charArmor.props.gameObject);
		if(statArmor != null){
			EquipInit(charArmor,statArmor);
		}
		//头
		if(charHelmet.props != null)
			Destroy(charHelmet.props.gameObject);
		if(statHelmet != null){
			EquipInit(charHelmet,statHelmet);
		}
		//项链
		if(charNecklace.props != null)
			Destroy(charNecklace.props.gameObject);
		if(statNecklace != null){
			EquipInit(charNecklace,statNecklace);
		}
		//鞋子
		if(charBoot.props != null)
			Destroy(charBoot.props.gameObject);
		if(statBoot != null){
			EquipInit(charBoot,statBoot);
		}
		//戒指
		if(charRing.props != null)
			Destroy(charRing.props.gameObject);
		if(statRing != null){
			EquipInit(charRing,statRing);
		}
	}
	
	/// <summary>
	/// Returns null for any type not listed below.
	/// </summary>
	public EquipSlot GetEquipSlot(EquipType t){
		EquipSlot s = null;
		switch(t){
		case EquipType.Cloth:
			s = charArmor;
			break;
		case EquipType.Boot:
			s = charBoot;
			break;
		case EquipType.Necklace:
			s = charNecklace;
			break;
		case EquipType.Helmet:
			s = charHelmet;
			break;
		case EquipType.Ring:
			s = charRing;
			break;
		case EquipType.Weapon:
			s = charWeapon;
			break;
		}
		return s;
	}
	
	/// <summary>
	/// Sets slot.props directly instead of calling Replace, so loading neither writes back to GM
	/// nor triggers a save.
	/// </summary>
	public void EquipInit(PropsSlot slot,StatEquip s){
		Equip p = KMTools.AddChild<Equip>(slot.gameObject, true);
		p.eStat = s;
		slot.props = p;
		p.Init();
	}
	
	
	/// <summary>
	/// Unlike EquipInit, this goes through Replace, which records the item in GM and saves by
	/// default.
	/// </summary>
	public Equip CreateEquip(PropsSlot slot,string strKey, int level){
		Equip p = KMTools.AddChild<Equip>(slot.gameObject, true);
		p.eStat = GM.FindEquipStat(strKey, level);
		p.Init();
		slot.Replace(p);
		return p;
	}
}

/// <summary>
/// Slot bound to one EquipType; every change to its content is mirrored into GM.
/// </summary>
public class EquipSlot : PropsSlot{	
	//装备的类型
	public EquipType eType = EquipType.Cloth;
	//更改装备
	public override void Replace (Props item, bool isSave = true)
	{
		//保证最开始的位置合理
		props = item;
		if(props != null){
			props.transform.parent = transform;
			props.SetPosition();
//			将装备塞给经济
			GM.SetEquipped(eType,props.GetComponent<Equip>().eStat);
		}else{
			// A null item clears the equipped entry for this type.
			GM.SetEquipped(eType);
		}
		if(isSave)
			GM.SavePlayerData();
	}
	
	//物体的放置
	protected override void Drop (PropsSlot slot)
	{
		//判断是否是同一槽
		if(slot == this){
			props.SetPosition();
			return;
		}
		// Items of another type, or without an Equip component, are snapped back to their source
		// slot.
		Equip other = slot.props.GetComponent<Equip>();
		if(other != null && other.eType == eType){
			SoundCtrl.self.PlayAudio(AudioDrop(null));
			//判断物体的位置放置
			if(props != null){
				Equip tmp = props.GetComponent<Equip>();
				//交换
				Replace(other,false);
				slot.Replace(tmp);
			}else{
				//仅仅放置
				Replace(other,false);
				slot.Replace(null);
			}
			
		}else{
			slot.props.SetPosition();
		}
	}
	
	/// <summary>
	/// Ignores its argument: the clip depends only on this slot's type and comes from the Equip
	/// clips on EquipCtrl.self.
	/// </summary>
	public override AudioClip AudioDrop(Props p){
		AudioClip clip = null;
		switch(eType)
		{
		case EquipType.Weapon:
			clip = EquipCtrl.self.s_Weapon_Equip;
			break;
		case EquipType.Cloth:
			clip = EquipCtrl.self.s_Cloth_Equip;
			break;
		case EquipType.Boot:
			clip = EquipCtrl.self.s_Boot_Equip;
			break;
		case EquipType.Necklace:
			clip = EquipCtrl.self.s_Necklace_Equip;
			break;
		case EquipType.Helmet:
			clip = EquipCtrl.self.s_Helmet_Equip;
			break;
		case EquipType.Ring:
			clip = EquipCtrl.self.s_Ring_Equip;
			break;
		}
		return clip;
	}
}
