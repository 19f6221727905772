using UnityEngine;

/// <summary>
/// The blast sphere in front of the hero: its radius is the weapon's reach, so it covers the hero's
/// attack range (twice the reach).
/// </summary>
public class CharExplosion : MonoBehaviour {
	public float radius = 1f;
	protected CharPlayer owner;

	public void Init(CharPlayer owner, float atkRange) {
		this.owner = owner;
		radius = atkRange;
	}

	/// <summary>
	/// The living enemy in the blast sphere nearest to the hero, or null.
	/// </summary>
	public Enemy CheckEnemy() {
		Enemy ret = null;
		float min = float.MaxValue;
		foreach (Collider c in Physics.OverlapSphere(transform.position, radius, LayerMaskCtrl.enemyLM)) {
			Enemy e = c.GetComponent<Enemy>();
			if (e == null || e.state == CharState.Death)
				continue;
			float dis = Vector3.Distance(owner.transform.position, e.transform.position);
			if (dis < min) {
				min = dis;
				ret = e;
			}
		}
		return ret;
	}

	/// <summary>
	/// Hits and pushes back every enemy in the sphere; invoked by name during a swing.
	/// </summary>
	public void AttackExplosion() {
		foreach (Collider c in Physics.OverlapSphere(transform.position, radius, LayerMaskCtrl.enemyLM)) {
			Enemy e = c.GetComponent<Enemy>();
			if (e != null) {
				e.UnderAttackByBody(owner);
				e.AddForce(owner.transform.position, owner.stat.force);
			}
		}
	}
}
