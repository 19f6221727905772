using UnityEngine;

/// <summary>
/// Collects the loot and potions the hero walks over.
/// </summary>
public class LootEvent : MonoBehaviour {
	public float radius = 0.5f;

	void Update() {
		foreach (Collider c in Physics.OverlapSphere(transform.position, radius, LayerMaskCtrl.collectForCharLM)) {
			CollectItem item = c.GetComponent<CollectItem>();
			if (item != null)
				item.CollectEvent(gameObject);
		}
	}
}
