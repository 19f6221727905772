/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;

/// <summary>
/// 包含雷击眩晕的资源相关
/// </summary>
public class AssElectrical : MonoBehaviour {
	
	public GameObject eleAssetsPre;
	public static AssElectrical self;
	
	void Awake() {
		self = this;
	}
}
