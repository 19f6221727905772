/*
 * Flies forward once Init is called, cuts HP from bodies it enters, and destroys itself when
 * leaving layer-16 colliders or when its lifetime ends.
 */
using UnityEngine;

public class SmallElectric : MonoBehaviour {
	private int ATK;
	
	private float moveSpeed;
	private bool isInit;
	// 初始化速度 攻击力
	public void Init(int atk,float moveSpeed,float lifeTime){
		this.ATK=atk;
		this.moveSpeed=moveSpeed;
		// Update only moves the object after this flag is set, so it stays still until Init runs.
		this.isInit=true;
		
		// 一定时间自行脱碳
		Destroy(this.gameObject,lifeTime);
	}
	
	void Update () {
		if(isInit)UpdateMove();
	}
	// 移动
	void UpdateMove(){
		transform.position+=transform.forward*Time.deltaTime*moveSpeed;
	}
	
	void OnTriggerExit(Collider other) {
		// 地形属性
		if(other.gameObject.layer==16)
			Destroy(this.gameObject);
	}
	// char body
	void OnTriggerEnter(Collider other) {
		// body only
		if(other.gameObject.layer!=12)return;
		LifeBody lb=other.GetComponent<LifeBody>();
		if(lb==null)return;
		// Takes ATK straight off HP without LifeBody's DEF reduction, then shows it as HUD text.
		lb.baseStat.HP-=ATK;
		CharacterHUD hud=lb.transform.GetComponent<CharacterHUD>();
		if(hud==null)return;
		hud.ShowHUDText("electric",ATK,Color.white);
	}
}
