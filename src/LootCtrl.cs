/*
 * Spawns copper and box-key pickups as children of this object, reachable through the static self.
 */
using UnityEngine;

public class LootCtrl : MonoBehaviour {
	public Copper copperPrefab;
	public BoxKey boxKeyPrefab;
	public static LootCtrl self;
	
	void Awake(){
		self = this;
	}
	
	public Copper AddCopper(Transform parent, int copper){
		Copper tmp = KMTools.AddChild(gameObject,copperPrefab,true,false);
		tmp.transform.position = parent.position;
		tmp.Init(copper);
		return tmp;
	}
	
	/// <summary>
	/// Splits the copper evenly: 10 over a count of 3 spawns three pickups of 3, plus one of 1 for
	/// the remainder.
	/// </summary>
	public void AddCopper(Transform parent, int copper, int count){
		int avg = copper/count;
		int left = copper%count;
		for(int i=0;i<count;i++){
			AddCopper(parent,avg);
		}
		if(left > 0)
			AddCopper(parent,left);
	}
	
	public BoxKey AddBoxKey(Vector3 pos){
		BoxKey tmp = KMTools.AddChild(gameObject,boxKeyPrefab,true,false);
		tmp.Init(pos);
		return tmp;
	}
}
