using UnityEngine;

/// <summary>
/// Properties.
/// 属性类 基类
/// 用来封装所有属性加载
/// </summary>
public class Properties {
	public string strKey; //  std key   
	public int level;  // std Level 
		
	// 这里的 名字 等级 描述 可能会发生变化
	public string Name{ // 名字 本地化表来读取 
		get{ // get Name 
			// Key is strKey plus a suffix. For example, strKey "k" reads "kName".
			return Localization.instance.Get(strKey+"Name");
		} // end get Name 
	} // end Name 
	
	//  描述 本地化表来读取  
	public string Desc{ // get Desc 
		get{ 
			return Localization.instance.Get(strKey+"Desc");
		} // end get Desc 
	} // end Desc 

} // end Properties 
