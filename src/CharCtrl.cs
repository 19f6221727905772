using UnityEngine;

/// <summary>
/// The hero's assets in the battle scene: the weapon prefabs (looked up by name) and the revive
/// effect.
/// </summary>
public class CharCtrl : MonoBehaviour {
	public static CharCtrl self;
	public GameObject[] weaponsPre;
	public GameObject effRevivePre;

	void Awake() {
		self = this;
	}

	/// <summary>
	/// The weapon prefab with that name, or null when none has it.
	/// </summary>
	public GameObject FindWeaponByName(string name) {
		for (int i = 0; i < weaponsPre.Length; i++) {
			if (weaponsPre[i].name == name)
				return weaponsPre[i];
		}
		return null;
	}
}
