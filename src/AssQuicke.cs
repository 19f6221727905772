/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;

/// <summary>
/// 包含神速的资源相关
/// </summary>
public class AssQuicke : MonoBehaviour {
	
	public GameObject quiAssetsPre;
	public static AssQuicke self;
	
	void Awake() {
		self = this;
	}
}
