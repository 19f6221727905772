/*
 * A potion made by a witch staff, with its strength taken from the staff's ATK. A player who
 * touches it recovers, and the potion then removes itself from the staff and is destroyed.
 */
using UnityEngine;

public class PotionFormWitchStaff : Potion 
{
	protected T_WitchStaff parent;

	public void Init(T_WitchStaff t)
	{
		parent = t;
		// The potion becomes a sibling of the staff under the same parent rather than its child.
		transform.parent = t.transform.parent;
		base.Init(t.baseStat.ATK);
	}

	public override void CollectEvent(GameObject target)
	{
		if (isInit)
		{
			CharPlayer cp = target.GetComponent<CharPlayer> ();
			if (cp)
			{
				cp.Recover (pType, recover);

				// Only a potion set up through this Init has a staff to notify.
				if (parent)
				{
					parent.RemovePotion(this);
				}
				Destroy (gameObject);
			}
		}
	}
}
