/*
 * Healing pickup: once Init sets the amount, collection by a CharPlayer restores that amount for
 * pType and destroys the potion; other targets leave it untouched.
 */
using UnityEngine;

public class Potion : CollectItem {
	
	public PotionType pType = PotionType.Red;
	protected bool isInit = false;
	protected int recover = 100;
	
	public void Init(int rec){
		recover = rec;
		isInit = true;
	}
	
//回收道具
	public override void CollectEvent(GameObject target){
	     if(isInit){
			CharPlayer player = target.GetComponent<CharPlayer>();
			if( player){
				player.Recover(pType,recover);
				Destroy(gameObject);
			}
		}
	}
}
