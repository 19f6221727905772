/*
 * Holds one effect prefab, reached through a static instance set in Awake.
 */
using UnityEngine;
/// <summary>
/// 包含恢复的资源相关
/// </summary>
public class AssRecover : MonoBehaviour {

	public GameObject recoverPrefab;
	public static AssRecover self;

	void Awake() {
		self = this;
	}
}
