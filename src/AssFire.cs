/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;

/// <summary>
/// 包含火属性燃烧的资源相关
/// </summary>
public class AssFire : MonoBehaviour {
	
	public GameObject fireAssetsPre;
	public static AssFire self;

	void Awake() {
		self = this;
	}
}
