/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;

/// <summary>
/// 包含混乱的资源相关
/// </summary>
public class AssChaos : MonoBehaviour {
	
	public GameObject chaosAssetsPre;
	public static AssChaos self;

	void Awake() {
		self = this;
	}
}
