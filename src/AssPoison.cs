/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;

/// <summary>
/// 包含毒属性资源相关
/// </summary>
public class AssPoison : MonoBehaviour {
	
	public GameObject poiAssetsPre;
	public static AssPoison self;

	void Awake() {
		self = this;
	}
}
