/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;
/// <summary>
/// 包含眩晕的资源相关
/// </summary>
public class AssVertigo : MonoBehaviour {
	
	public GameObject verAssetsPre;
	public static AssVertigo self;

	void Awake() {
		self = this;
	}
}
