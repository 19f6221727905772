/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;
/// <summary>
/// 包含冰属性资源相关
/// </summary>
public class AssIce : MonoBehaviour {
	
	public GameObject iceAssetsPre;
	public static AssIce self;
	
	void Awake() {
		self = this;
	}
}
