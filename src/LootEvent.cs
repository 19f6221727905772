using UnityEngine;

/// <summary>
/// Collects the loot and potions the hero walks over.
/// </summary>
public class LootEvent : MonoBehaviour {
	void OnTriggerEnter(Collider other) {
		if (((1 << other.gameObject.layer) & LayerMaskCtrl.collectForCharLM) == 0)
			return;
		CollectItem item = other.GetComponent<CollectItem>();
		if (item != null)
			item.CollectEvent(gameObject);
	}
}
