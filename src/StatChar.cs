using UnityEngine;

// 角色属性
public class StatChar : PropertiesLifeBody{
	public int MP=0; // curMP 
	
	public int needEXP; // nestEXP

	public int maxMP=10; // max mp 
	public int MPRecover=1; // MPRecover 
	public float MPCycleTime=10; // MPCycleTime 
	public float MPPercent{ // MPPercent 
		get{
			// Negative MP reads as 0. For example, MP 3 and maxMP 10 give 0.3.
			if(MP<0)return 0;
			return MP*1f/(maxMP*1f);
		} // end get
	} // end MPPercent 
	
	public StatChar Copy(){ // this copy 
		// Hides the base Copy, but both clone the full StatChar.
		return (StatChar)this.MemberwiseClone();
	}	// end this copy 
} // end StatChar 
