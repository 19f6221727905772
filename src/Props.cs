/*
 * Base for inventory items drawn as UISprites. Subclasses assign stat before calling Init, which
 * names both the object and the sprite after stat.strKey.
 */
using UnityEngine;

public abstract class Props: MonoBehaviour {
	
//公用图片大小
	//个体大小
	const float scale_x = 92;
	const float scale_y = 92;
//属性
	protected UISprite mSprite;
	public abstract PropsType PType();
	
	public StatProps stat = new StatProps();
	
	public virtual void Init(){
		mSprite = gameObject.GetComponent<UISprite>();
		if( mSprite == null){
			mSprite = gameObject.AddComponent<UISprite>();
		}
		name = stat.strKey;
		mSprite.atlas = PropsCtrl.self.propsAtlasPrefab;
		transform.localScale = new Vector3 (scale_x, scale_y, 1);
		mSprite.spriteName = stat.strKey;
		SetPosition();
	}
	
	/// <summary>
	/// Centres the item in its parent slot, slightly in front, at depth 20.
	/// </summary>
	public virtual void SetPosition(){
		transform.localPosition = new Vector3(0,0,-0.5f);
		mSprite.UpdateUVs(true);
		mSprite.depth = 20;
	}
}
