using UnityEngine;

/// <summary>
/// Base for a timed status effect on a unit. It counts down lifeTime once isInit is set, then
/// removes itself and its visual.
/// </summary>
public abstract class CharAttribute : MonoBehaviour{
	
	protected float lifeTime=10f;
	protected int ATK=1;
	
	private LifeBody mBody; // 挂载物体
	public LifeBody target{
		get{
			// The LifeBody on the same object is looked up once and cached. It stays null if there
			// is none.
			if(mBody!=null)return mBody;
			mBody=GetComponent<LifeBody>();
			return mBody;
		}
	}
	
	protected bool isInit;
	
	protected GameObject stateEffect; // 状态特效
	
	// 如果有体 则移除
	public virtual void RemoveState(){
		// The visual is destroyed before the component, because after Destroy(this) nothing else
		// holds a reference to it.
		if (stateEffect!=null) {
			Destroy(stateEffect);
		}
		Destroy(this);
	}
	
	// 属性种类
	public abstract CharAttributeType GetAttributeType();
	
	// 倒计时
	protected virtual void CalcTime(){
		lifeTime-=Time.deltaTime;
	}
	
	
	void Update() {
		// The countdown only runs after a subclass sets isInit. The expiry check below runs every
		// frame, so lowering lifeTime to 0 removes the state even before init.
		if(isInit)
			CalcTime();
		if(lifeTime<=0)
			RemoveState();
	}
	
	public abstract void UnderAttack();
	
	// 盒子 物体 特效 隐藏的时间
	protected virtual void AddStateEffect(float time=2f){
		// Only one visual per attribute. Later calls keep the existing one.
		if(stateEffect!=null)return;
		stateEffect=AttributeAssets.self.AddStateEffect(this.gameObject,GetAttributeType());
		Vector3 tPos=this.transform.position;
		// Requires a child named "HUDPos", and places the effect halfway up to it.
		tPos.y=(tPos.y+this.transform.Find("HUDPos").position.y)/2;
		stateEffect.transform.position=tPos;
		// A time of 0 or less keeps the visual until RemoveState.
		if(time>0)
			Destroy (stateEffect,time);
	}
} 
