	using UnityEngine;
	
	/// <summary>
	/// Start and Update also run in the editor, so Start can add a HUDPos child while editing.
	/// </summary>
	[ExecuteInEditMode]
	
	public class CharacterHUD : MonoBehaviour {
		public bool isAddName=true;
		public bool isAddHUD=true;
		public bool isAddHPBar=true;
		public bool isAddMPBar;
		
		public string charName="Wanderer"; // 挂载物体或玩家的名字
		
		protected FollowChar followChar; // 从屏幕空间投影到世界空间的里面的一个脚本类
		
		protected UIGrid grid;// 锚点提供的grid
	
		protected UILabel labName; // 角色名
		protected HUDText mText; // HUD文字 出现效果
		protected UISlider HPBar;// HP杠
		protected UISlider MPBar; // MP杠
		
		protected LifeBody mChar; // 角色属性 用来操作更新百分比 等信息
		
		protected GameObject speak;
		
		private Transform mHUDPos; // 定位
		public Transform HUDPos{ 
			get{ // HUD位置
				if(mHUDPos==null)
					mHUDPos=this.transform.FindChild("HUDPos");
				return mHUDPos;
			} // end HUDPos
			set{ // seter
				mHUDPos=value;
				mHUDPos.name="HUDPos";
			} // end seter
		}// end HUDPos
		
		private HUDCtrl mhudCtrl; // user for hud
		protected HUDCtrl hudCtrl{ // hudCtrl
			get{
				if(mhudCtrl==null)
					mhudCtrl=HUDCtrl.self;
				return mhudCtrl;
			}// end hugCtrl
		} // end HUDCtrl
		
		void Start () {
			if(HUDPos==null)
			HUDPos=KMTools.AddGameObj(this.gameObject).transform;
		}// end start
		
		// 一旦开启 投影脚本绑定 那么就不可以修改物体坐标
		void Update () {
			// 每帧改变血量
			if(isInit)
				ChangeHP();
		}// end update
		
		/// <summary>
		/// Config this instance.
		/// 初始化HUD
		/// </summary>
		protected bool isDisplayHP=false;// 设置是否讲UIbar启动或关闭
		protected bool isInit=false; // 初始化HUD 判断位
		
		/// <summary>
		/// Inits the H.
		/// </summary>
		public virtual void InitHUD(){
			// Gives up when the HUD root or the controller is missing, and removes this component.
			if(HUDRoot.go==null||hudCtrl==null){
				print("hud not find");
				Destroy(this);
				return;
			}
			if(gameObject.GetComponent<LifeBody>()!=null)
				mChar=gameObject.GetComponent<LifeBody>();
			// Every widget is parented to the follower's grid. Without an anchor, none are made,
			// and Speak would then find no grid.
			if(HUDPos!=null){ // 脚本的子物体 有投影标记 脚本被绑定到镇妖类中
				followChar=hudCtrl.AddFollow();
				followChar.Init(HUDPos);
				followChar.gameObject.name="hud_"+gameObject.name;
				grid=followChar.grid; // 投影脚本 拿到其下的gird组件
				
				// init 显示的临时HUD 角色的初始化属性 怪物的测试属性
				if(isAddName){
					// 投影脚本对角色进行投射的时候 隐藏的时候名字和HUD文字设置隐藏
					GameObject goText=hudCtrl.AddTxtName(grid.gameObject);
					labName=goText.GetComponentInChildren<UILabel>();
					labName.text=charName;
				} // end init 
				
				// 这里添加血量的变化记录
				if(isAddHUD)
					mText=hudCtrl.AddTxtHUD(grid.gameObject).mText;
				
				if(isAddHPBar)
					HPBar=hudCtrl.AddHPBar(grid.gameObject).GetComponent<UISlider>();
				
				if(isAddMPBar)
					MPBar=hudCtrl.AddMPBar(grid.gameObject).GetComponent<UISlider>();
				
				// Forces the grid to lay out the widgets just added.
				grid.repositionNow=true; // 使用这个重新定位锚点 这样 角色的登场的锚点就不是左上角了...
				
			}else{ // 如果没有锚点
				Debug.LogWarning("HUDPos is not find");
			} // end if
			// Set even without an anchor. ChangeHP and DisplayHP then return early, because HPBar
			// stays null.
			isInit=true;
		}// end config HUD
		
		
		
		
		/// <summary>
		/// Raises the under attack H.
		/// </summary>
		/// <param name="dmg">Dmg.</param>
		// 现实怪物的掉血效果
		public virtual void ShowUnderAttackHUD(float atk){ // hud before under attack
			if(mText==null)return;
			atk=-atk;
			if(atk<0){ // 如果是负数
 				mText.Add(atk,Color.red); // 属性化的 颜色
			}else{ // 
				mText.Add(atk,Color.green); // 
			}
			
		}// end hud
		// hud end
		
		/// <summary>
		/// Raises the speak.
		/// </summary>
		/// <param name="ges">Ges.</param>
		public void Speak(string detail){
			// Bubble stays for 3 seconds.
			Speak(detail,3);
		}
		public void DelSpeak(){
			if(speak!=null)
				Destroy(speak.gameObject);
		} // del speak
		/// <summary>
		/// Only one speech bubble at a time. A new one replaces the old. Needs InitHUD to have set
		/// grid.
		/// </summary>
		public void Speak(string detail,float desTime){
			if(speak!=null)
				Destroy(speak.gameObject);
			speak=hudCtrl.AddSpeak(grid.gameObject,detail,true,desTime);
		}// end speak
		
		/// <summary>
		/// Shows the H ut text.
		/// </summary>
		/// <param name="text">Text.</param>
		/// <param name="value">Value.</param>
		/// <param name="col">Col.</param>
		public void ShowHUDText(string text,int value,Color col){
			if(mText==null)return;
			// Text and number are joined directly. For example, "electric" and 5 show "electric5".
			mText.Add(text+value,col);

		}// end show hud text
		
		
		/// <summary>
		/// 更新UI
		/// </summary>
		/// <param name="isDisplay">If set to <c>true</c> is display.</param>
		public virtual void DisplayHP(bool isDisplay=true) { 	
			// Ignored before InitHUD or when no HP bar was added.
			if(!isInit)return;
			if(HPBar==null)return;
			this.isDisplayHP=isDisplay; // 控制显示条
		}
		
		/// <summary>
		/// 每帧改变血量显示
		/// </summary>
		protected virtual void ChangeHP(){ 	// 每帧更新血量UI 
			// Reads mChar, so a shown HP bar needs a LifeBody on this object.
			if(HPBar==null)return;
				if(isDisplayHP!=true){ // if display hp is false 
					if(HPBar.gameObject.activeSelf)
						KMTools.SetActive(HPBar.gameObject,false);
				}else{ // 如果不为false
					if(!HPBar.gameObject.activeSelf)
						KMTools.SetActive(HPBar.gameObject,true);
					// 控制部见面板HP的大小
					HPBar.sliderValue=Mathf.Lerp(HPBar.sliderValue,mChar.baseStat.HPPercent,Time.timeScale*.3f);
				}// end if false
		}// end change HP
		
		/// <summary>
		/// 每帧改变MP
		/// </summary>
		private void ChangeMP(){ // 每帧更新MP的UI
			if(MPBar==null)return;
		}// change MP
		
		
		/// <summary>
		/// Changes the color of the name.
		/// </summary>
		/// <param name="col">Col.</param>
		public void ChangeColorOfName(Color col){
			if(labName==null)return;
			labName.color=col; // 这个名字的渐变 可以 用来表示角色受伤中
		}
		
		/// 销毁HUD
		public virtual void DelHUD(){
			if(followChar!=null){// 如果投螗脚本不为空
				// Cleared first so Update stops touching the bars before they are destroyed.
				isInit=false;
				followChar.enabled=false; // 关闭脚本
				Destroy(followChar.gameObject); // 运行状态销毁物体
			}
		}// end del hud
	}// end class
