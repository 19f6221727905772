/*
 * Maps a character attribute type to the prefab held by the matching asset component and attaches
 * a new instance under the given parent through KMTools.AddGameObj. The asset components must have
 * run Awake before AddStateEffect is called, because their static self fields are read directly.
 */
using UnityEngine;

public class AttributeAssets : MonoBehaviour{
	public static AttributeAssets self;
	void Awake(){
		self=this;
	}
	public virtual GameObject AddStateEffect(GameObject parent,CharAttributeType aType){
		switch (aType){
				case CharAttributeType.Fire:
				return KMTools.AddGameObj(parent,AssFire.self.fireAssetsPre,false);
				
				case CharAttributeType.Ice:
					return KMTools.AddGameObj(parent,AssIce.self.iceAssetsPre,false);
				
				case CharAttributeType.Poison:
					return KMTools.AddGameObj(parent,AssPoison.self.poiAssetsPre,false);
				
				case CharAttributeType.Quicken:
					return KMTools.AddGameObj(parent,AssQuicke.self.quiAssetsPre,false);
				
				case CharAttributeType.Vertigo:
					return KMTools.AddGameObj(parent,AssVertigo.self.verAssetsPre,false);
				
				case CharAttributeType.Electricity:
					return KMTools.AddGameObj(parent,AssElectrical.self.eleAssetsPre,false);

				case CharAttributeType.Recover:
					return KMTools.AddGameObj(parent,AssRecover.self.recoverPrefab,false);

				case CharAttributeType.Chaos:
					return KMTools.AddGameObj(parent,AssChaos.self.chaosAssetsPre,false);

				// Any other attribute type gets no effect object, so callers receive null.
				default:
					return null;
					
		}
	}
}
