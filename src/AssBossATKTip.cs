/*
 * Holds one prefab, exposed to other code through a static instance set in Awake.
 */
using UnityEngine;

/// <summary>
/// 提醒靠近某点时会收到Boss攻击的资源处理
/// </summary>
public class AssBossATKTip : MonoBehaviour {
	
	public GameObject assBossAttackPointPre;
	public static AssBossATKTip self;
	
	void Awake() {
		self = this;
	}
}
