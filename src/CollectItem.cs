/*
 * Base for pickups that act on whatever collects them through CollectEvent.
 */
using UnityEngine;
//处理可回收Collect的战利品
//处理粮钱以及可收集的宝箱钥匙
public abstract class CollectItem : MonoBehaviour{
	
	public abstract void CollectEvent(GameObject target);
}
