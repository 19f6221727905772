using UnityEngine;
	// 任何敌 我 拥有 血量的单位 拆分属性集
	// 所有拥有active 属性翻译 AI的单位都继承这个类
	// 拆分获取属性
	public abstract class LifeBody : MonoBehaviour { // 所有生命体的基类
		
		public PropertiesLifeBody baseStat=new PropertiesLifeBody(); // 公共部分 所有角色派生出的属性集合
	
		// 有限状态机
		public CharState state; // 全局状态
	
		// 子弹的预设物
		public Projectile projectilePre; // 标记子弹

		protected bool isInit; // 初始化挂载角色成功
		protected LifeBody attackTarget;// 攻击目标

		public int targetLM;
		
		protected float waitTime=.5f; // 暂停状态下 等待时间
		/// <summary>
		/// Starts at -5, so IsATKTime and IsTargetTime are true right away.
		/// </summary>
		protected float paramTime=-5f; // 参考时间
		
		public Renderer matRim;
		protected bool isRimShader;
		protected Color rimColor;
		protected float rimPower;
		
		
		/// <summary>
		/// 获取挂载物体的动作控制和HUD脚本
		/// </summary>
		// 角色动画接口
		private CharAnimation mAnim;
		public CharAnimation charAnim{ // 动作脚本
			get{ // get chat anim
				if(mAnim==null){ // if mAnim null
					mAnim=GetComponentInChildren<CharAnimation>();
				} // end if
				return mAnim; // 
			} // end get
		} // end CharAnim
		
		private CharacterHUD mHUD; // 角色的HUD
		public CharacterHUD charHUD{ // HUD way
			get{
				if(mHUD==null){
					mHUD=GetComponent<CharacterHUD>();
				}
				return mHUD;
			} // end get
		} // end HUD
		
		protected virtual void Init(){ // 基类初始化
			// The HUD is set up before isInit, so damage taken afterwards can show numbers.
			if(charHUD!=null){
				charHUD.InitHUD();
			}// end	
			isInit=true;
			// Stores the shader's original rim values so InvokeRecoverRim can restore them.
			// Reading .material gives this renderer its own material instance.
			if(matRim&&matRim.material.shader.name=="Hedgehog Team/Rim"){
				isRimShader=true;
				rimColor=matRim.material.GetColor("_RimColor");
				rimPower=matRim.material.GetFloat("_RimPower");
			}// end matrim
		} // init
		
		protected abstract void UpdateState(); // 更新状态 待实现 
		
		protected virtual void Attack(){ // 攻击
			
			// Without a target, the unit drops back to Idle and fires nothing.
			if(attackTarget==null){
				state=CharState.Idle;
				return;
			}
						
			// 看向目标
			LookAtTarget(attackTarget.transform.position);
			// 创建抛射体
			if (!projectilePre){
				Projectile clone=KMTools.AddChild<Projectile>(this.gameObject,false); // create pro
				clone.Init(this,attackTarget); // init pro
			} else{ // has projectilePre
				Projectile clone=KMTools.AddChild<Projectile>(gameObject,projectilePre); // clone pro 
				// The clone is reparented under ProjectileCtrl so it does not follow the attacker
				// after launch.
				clone.transform.parent=ProjectileCtrl.self;
				clone.Init(this,attackTarget); // 链接this body and attackTarget
			}// end create projectile not prefer
			
		}// end attack
		
		/// <summary>
		/// Eventes the on under attack.
		/// </summary>
		protected virtual void CanInvokeEventByUnderAttack(){} // 受到攻击的
		
		protected virtual void StopAttack(){ // 停止攻击
			if(attackTarget)
				Debug.Log("stop");
		}// end
		
		
		
		
		// 移动到攻击体
		protected virtual void MoveToTarget(){ // 移动到目标
			// 面向敌人	
			 LookAtTarget(attackTarget.transform.position); // 面向攻击目标						 		
		}// end move to target
		
		
		/// <summary>
		/// Disables this script at once. The object lives deathTime seconds more. Requires a
		/// CharacterHUD.
		/// </summary>
		protected virtual void Death(float deathTime=2){ // 销毁值血杠
			charHUD.DelHUD(); // 销毁HUD
			Destroy(gameObject,deathTime); // 延迟销毁物体
			enabled=false; // 脚本不工作
		} // end death
		
		// 为了重写受到攻击 改造
		protected virtual void UnderAttack(int atk,float hitRecover){
			if(!isInit)return;
			// At least 1 damage. For example, ATK 10 and DEF 4 deal 6, while ATK 3 and DEF 5 deal
			// 1.
			int dmg=atk-baseStat.DEF;
			if(dmg>0){
				baseStat.HP-=dmg;
			}else{ //
				baseStat.HP-=1;
				dmg=1;
			}// end if
			// HP of 0 or less is death.
			if(baseStat.HP<=0){
				state=CharState.Death;
				Death(1.6f);
			}
			charHUD.ShowUnderAttackHUD(dmg);
		} // end if
		
		// receive the projectile
		public virtual void UnderAttackByPro(Projectile pro){// 受到攻击
			if(!isInit)return;
			UnderAttack(pro.baseStat.ATK,pro.baseStat.hitRecover);
		} // end pro
		
		public virtual void UnderAttackByBody(LifeBody lb){
			if(!isInit)return;
			UnderAttack(lb.baseStat.ATK,lb.baseStat.hitRecover);		
		}
		
		public virtual void UnderAttackByTrap(int ATK){
			if(!isInit)return;
			UnderAttack(ATK,0);
		}
		
		
		/// <summary>
		/// Same damage rule, but with no isInit check. It also always shows the HP bar.
		/// </summary>
		public virtual void HighUnderAttack(int atk,bool isAnimPause){ // 受到大量攻击
			charHUD.DisplayHP();
			
			if(isAnimPause&&charAnim!=null){
				charAnim.GetComponent<Animation>().Stop();
			}
			
			int dmg=atk; // 受到伤害
			// 这里是减少伤害的 变相增加生命吧
			dmg-=baseStat.DEF;
			if(dmg>0){
				baseStat.HP-=dmg; // 根=基础属性
			}else{ //　受的是奉教不能低于=0的 否咋的被抵消了
				baseStat.HP-=1;
				dmg=1;
			} // end if
			if(baseStat.HP<=0){ // 如果受到攻击的时候减少了血量
				Death(1.6f);
				state=CharState.Death;
			}
			charHUD.ShowUnderAttackHUD(dmg);
		} // end high damage
		
		public virtual bool StaticStateEvent(float time){
			// Starts a wait of the given length from now. IsTargetTime measures against this
			// start.
			paramTime=Time.time;
			waitTime=time;
			state=CharState.Static;
			CanInvokeEventByUnderAttack();
			return true;
		}
		
		// 看向目标
		protected virtual void LookAtTarget(Vector3 pos){
			// The height is flattened so the unit only turns horizontally.
			pos.y=transform.position.y;
			transform.LookAt(pos);

		} // end look at
		
		public virtual Projectile AddProjectile(GameObject posGO){ // 抛射体
			// Uses the current attackTarget, which may be null.
			Projectile clone=KMTools.AddChild<Projectile>(posGO,projectilePre,true);
			clone.transform.parent=ProjectileCtrl.self;
			clone.Init(this,attackTarget);
			return clone;
		} // end add projectile
		
		public virtual bool IsATKTime(){ // 攻击间隔
			// For example, an interval of 1 and speedScale 2 mean the next attack is due 0.5
			// seconds after paramTime.
			return Time.time>=(baseStat.ATKInterval/baseStat.speedScale)+paramTime;
		} // end is atk time
		
		public bool IsTargetTime(float t){
			return Time.time>=t+paramTime;
		}
		
		// 判定是否在攻击范围内
		public virtual bool IsInATKRange() {
			// Strictly less than range, measured from this unit to attackTarget. attackTarget must
			// be set.
			return baseStat.ATKRange>Vector3.Distance(transform.position,attackTarget.transform.position);
		} // end in ATK range
		public virtual bool IsInATKRange(GameObject go){ return baseStat.ATKRange>Vector3.Distance(transform.position,go.transform.position);}
		
		// 判定是否在视野范围内
		public bool IsInLookRange(GameObject go){ // in look range
			return baseStat.lookRange>Vector3.Distance(transform.position,go.transform.position);
		} // end in look range
		
		protected virtual void PlayAudioClip(AudioClip clip){ // 播放音效
			// Needs an AudioSource. Does not cut off a clip already playing, and stays silent
			// while paused.
			if(GetComponent<AudioSource>().isPlaying||Time.timeScale==0)return;
			GetComponent<AudioSource>().clip=clip;
			GetComponent<AudioSource>().Play();
		} // end audio
		
		// 搜索目标
		// 基类不适合于搜索
		protected virtual LifeBody SearchTarget(){ // 搜索目标
			return null;
		} // end search target
		
		//设置目标
		public virtual void SetAttackTarget(LifeBody target){ // 设置攻击目标
			attackTarget=target;
		}// end set target
		
		public virtual void ChangeTargetLM(int lm){
			targetLM=lm;
		}// 设置目标的层遮罩
		
		// 临时改变Rim Shader的颜色和强度 一段时间后恢复
		public virtual void SetRim(Color col,float power,float changeTime){
			if(isRimShader){
				// A pending restore is cancelled, so the rim resets changeTime after the last
				// call.
				CancelInvoke("InvokeRecoverRim");
				matRim.material.SetColor("_RimColor",col);
				// Power is kept between 0.5 and 8.
				power=Mathf.Clamp(power,.5f,8);
				matRim.material.SetFloat("_RimPower",power);
				Invoke("InvokeRecoverRim",changeTime);
			}
		}
		protected virtual void InvokeRecoverRim(){
			if(isRimShader){
				matRim.material.SetColor("_RimColor",rimColor);
				matRim.material.SetFloat("_RimPower",rimPower);
			}
		}
		
	} // end class
