/*
 * Sets up a projectile that copies its owner's stats and target layer, then checks for hits every
 * repeatRate seconds until canInvokeTime stops it.
 */
using UnityEngine;

public class P_T_FireDragon : ProRangeAndInvokeRepeating
{
	public override void Init (LifeBody parent, LifeBody t)
	{
		this.parent = parent;
		baseStat = parent.baseStat.Copy();
		isInit = true;
		Destroy (gameObject, destoryTime);
		targetLM = parent.targetLM;
		// A negative repeat rate falls back to 0.2 seconds, while zero is kept as it is.
		if(repeatRate < 0f)
		{
			repeatRate = 0.2f;
		}
		InvokeRepeating ("ColliderEvent", 0f, repeatRate);		
		Invoke ("CancelInvokeColliderEvent", canInvokeTime);	
	}
}
