/*
 * Applies an ice state to a character: each hit lowers the target's speedScale by slowDown and may
 * freeze it by chance, and removing the state gives the reduction back. Init stores the settings
 * and applies the first hit, and Append merges a new application into the current one before
 * hitting again. CalcTime counts freezeTime down each frame and then thaws the target to 1 minus
 * slowDown.
 */
using UnityEngine;

public class AttributeIce : CharAttribute {
	private float slowDown = 0.1f;
	private int freezeOdds = 20;
	private float freezeTime = 2f;
	
	private bool isFreezeOver = false;
	protected CharState targetState;

	public override CharAttributeType GetAttributeType(){
		return CharAttributeType.Ice;
	}

	public void Init(float lifeTime,int freezeOdds,float freezeTime,float slowDown){
		if (target != null) {
			isFreezeOver = false;
			this.lifeTime = lifeTime;
			this.freezeOdds = freezeOdds;
			this.freezeTime = freezeTime;
			this.slowDown = slowDown;
			isInit = true;
			UnderAttack ();
		} else {
			Destroy(this);
		}
	}
	//减速基础实现
	public override void UnderAttack(){
		// Each call subtracts again, so Append first adds the old slowDown back and only one
		// reduction stays in place.
		target.baseStat.speedScale -= slowDown;
		// A target that is already static is not rolled for another freeze.
		if (target.state != CharState.Static) {
			if(KMTools.OddsByInt(freezeOdds)){
				Freeze(freezeTime);
			}
		}
	}
	public override void RemoveState(){
		target.baseStat.speedScale += slowDown;
		base.RemoveState ();
	}
	protected void Freeze(float time){
		isFreezeOver = false;
		targetState = target.state;
		// Speed is zeroed and the effect shown only when the target accepts the static state for
		// this time.
		if(target.StaticStateEvent(time)){
			target.baseStat.speedScale = 0;
			AddStateEffect (time);
		}
	}
	//解冻方法
	protected void RemoveFreeze(){
		// Thawing runs once per freeze; Freeze clears the flag again.
		if (isFreezeOver)
			return;
		isFreezeOver = true;
		target.baseStat.speedScale = 1 - slowDown;
	}

	public void Append(float lifeTime,int freezeOdds,float freezeTime,float slowDown){
		target.baseStat.speedScale += this.slowDown;
		// Freeze odds keep the lower value, while life time, freeze time and slowdown keep the
		// higher one.
		if (this.freezeOdds > freezeOdds) {
			this.freezeOdds = freezeOdds;
		}
		if (this.lifeTime < lifeTime) {
			this.lifeTime = lifeTime;
		}
		if (target.state != CharState.Static) {
			if(this.freezeTime < freezeTime)
				this.freezeTime = freezeTime;
		}
		if (this.slowDown < slowDown) {
			this.slowDown = slowDown;
		}
		UnderAttack ();
	}
	protected override void CalcTime(){
		if (freezeTime > 0) {
			freezeTime -= Time.deltaTime;
		} else {
			RemoveFreeze();
		}
		base.CalcTime();
	}
	protected override void AddStateEffect(float time = 2.0f){
		// Only one effect object exists at a time; with a positive time it is destroyed after that
		// many seconds.
		if (stateEffect != null)
			return;
		stateEffect = AttributeAssets.self.AddStateEffect(gameObject,GetAttributeType());

		if (time > 0)
			Destroy(stateEffect, time);
	}
}
