using UnityEngine;
/// <summary>
/// 镇妖塔的属性
/// </summary>
[System.Serializable]
public class StatTower : PropertiesLifeBody{
	public int needMP;//needMP 
	public float coldTime;// coldTime 
	public int needEXP;// need exp 

	public float statTime;// statTime

	public string descAttribute{//descAttribute
		get{
			// Localization key is strKey + "Attribute", following the same pattern as Name and
			// Desc.
			return Localization.instance.Get(strKey+"Attribute");
		}// end get
	}//end descAttribute
	
	public string ATKType{//ATKType
		get{
			// Localized text, not an enum. The key is strKey + "ATKType".
			return Localization.instance.Get(strKey+"ATKType");
		}
	}//end ATKType

	public StatTower Copy(){//copy
		// Shallow clone with the runtime type kept. All fields are values or strings.
		return (StatTower)this.MemberwiseClone();
	}//end copy
}//end StatTower
