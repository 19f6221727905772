using UnityEngine;

/// <summary>
/// Collects the loot and potions the hero's body touches: a sphere from its feet to its head, so
/// the copper and keys on the ground and the potions at a staff's fire points alike.
/// </summary>
public class LootEvent : MonoBehaviour {
	public float radius = 1f;

	void Update() {
		foreach (Collider c in Physics.OverlapSphere(transform.position + Vector3.up * radius, radius, LayerMaskCtrl.collectForCharLM)) {
			CollectItem item = c.GetComponent<CollectItem>();
			if (item != null)
				item.CollectEvent(gameObject);
		}
	}
}
