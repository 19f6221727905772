/*
 * Controls the player character. During battle, each frame raycasts a single touch against
 * enemies, then loot, then ground, to pick an attack target or a move point, and a state machine
 * then moves, attacks or idles. Init builds the stats from GM.getStatChar plus the equipped items,
 * attaches the weapon and sets up the explosion component with the weapon's attack range; Update
 * does nothing until isInit is true. Incoming hits count only once per short window, death slows
 * time until the death UI shows, and revive knocks back nearby enemies and grants defense for a
 * while.
 */
using UnityEngine;
using System.Collections;


[RequireComponent(typeof(CharacterController))]
[AddComponentMenu("GameLogic/CharPlayer")]
public class CharPlayer : LifeBody {
	public StatChar stat = new StatChar();
	public CharExplosion cExplosion;
	public GameObject weaponPoint;
	public GameObject weaponArcPrefab;
	/// <summary>
	/// Read from the weapon trail; the chase check compares distance against twice this value, the
	/// GameObject overload against the value itself.
	/// </summary>
	protected float ATKRange;
	protected WeaponTrail wTrail;
	protected Vector3 targetPos;
	protected float targetDistance;
	protected RaycastHit hit;
	protected RaycastHit uiHit;
	protected Transform mTransform;
	/// <summary>
	/// Time of the last frame without exactly one touch; a touch is handled only once it has lasted
	/// more than 0.05 s, and a held touch is then handled every frame.
	/// </summary>
	protected float lastNoTouchTime;
	Arrow arrow;
	protected CharacterController charCtrl;
	protected GameCtrl gameCtrl;
	public GameObject effectUnderAttack;
	/// <summary>
	/// True for underAttackTime after a hit; further hits in that window deal no damage.
	/// </summary>
	public bool isUnderAttack;
	public float underAttackTime = 0.8f;
	public float gravitySpeed = 10;

	public AudioClip[] audioAttack;
	public AudioClip audioWalk;
	public AudioClip audioRun;

	//==============================================
	void Awake() {
		charCtrl = GetComponent<CharacterController>();
	}

	void Start() {
		gameCtrl = GameCtrl.self;
		Init();
		mTransform = transform;
		targetPos = mTransform.position;
	}

	void Update() {
		if (isInit)
			UpdateState();
	}

	void Gravity() {
		if (!charCtrl.isGrounded) {
			// Moves down along local up at gravitySpeed per second whenever the controller is not
			// grounded; it runs at the end of each battle frame.
			charCtrl.Move(-transform.up * Time.deltaTime * gravitySpeed);
		}
	}

	protected override void Init() {
		// Order matters: equipment is added onto the fresh stats, and the weapon must be attached
		// before its WeaponTrail can be found and ATKRange read.
		stat = GM.getStatChar;
		AddEquipStat();
		KMTools.AddGameObj(weaponPoint, CharCtrl.self.FindWeaponByName(GM.getStrKeyWeapon));
		wTrail = weaponPoint.GetComponentInChildren<WeaponTrail>();
		if (cExplosion == null)
			cExplosion = GetComponentInChildren<CharExplosion>();
		ATKRange = wTrail.ATKRange();
		cExplosion.Init(this, ATKRange);
		if (gameObject.GetComponent<LootEvent>() == null) {
			gameObject.AddComponent<LootEvent>();
		}
		base.Init();
		// MP regenerates every MPCycleTime seconds, starting after 5 s.
		InvokeRepeating("MPRecover", 5, stat.MPCycleTime);
		// Moves the explosion component forward on local z by its own radius.
		Vector3 tempV3 = cExplosion.transform.localPosition;
		tempV3.z = cExplosion.radius;
		cExplosion.transform.localPosition = tempV3;
		
	}


	//行为状态机
	protected override void UpdateState() {
		if (!gameCtrl.isBattle)
			return;

		if (Input.touchCount == 1) { //打击点击事件
			// The touch also must not hit the UI, and no icon may be in a drag.
			if (Time.time > lastNoTouchTime + 0.05f && !UICamera.Raycast(Input.mousePosition, ref uiHit) && !gameCtrl.isDragIcon) { //排除UI点击和连续不断的事件请求
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Each layer is tried in turn up to 200 units: an enemy hit wins over loot, and
				// loot over ground.
				if (Physics.Raycast(ray, out hit, 200, LayerMaskCtrl.enemyLM)) {//射线如果检测到敌人
					attackTarget = hit.collider.GetComponent<Enemy>();
					state = CharState.Move;
					targetPos = attackTarget.transform.position;
					TowerCtrl.self.ChangeAttackTargetToAllT(attackTarget);
					// An existing arrow turns red and jumps to the enemy's HUDPos child; otherwise
					// a new white arrow appears there and is destroyed after 0.5 s.
					if (arrow != null) {
						arrow.SetColor(Color.red);
						arrow.transform.position = hit.transform.FindChild("HUDPos").position;
					} else {
						arrow = KMTools.AddChild<Arrow>(null, GameCtrl.self.arrowPre);
						arrow.SetColor(Color.white);
						arrow.transform.position = hit.transform.FindChild("HUDPos").position;
						Destroy(arrow.gameObject, 0.5f);
					}
				} else if (Physics.Raycast(ray, out hit, 200, LayerMaskCtrl.lootLM)) {	//射线如果击中掉落物时
					CollectItem tempC = hit.collider.GetComponent<CollectItem>();
					if (tempC != null)
						tempC.CollectEvent(gameObject);
				} else if (Physics.Raycast(ray, out hit, 200, LayerMaskCtrl.groundLM)) {	//射线如果击中地面时
					attackTarget = null;
					state = CharState.Move;
					targetPos = hit.point;
					LookAtTarget(targetPos);
					if (arrow != null) {
						arrow.transform.position = hit.point;
						arrow.SetColor(Color.white);
					} else {
						arrow = KMTools.AddChild<Arrow>(null, GameCtrl.self.arrowPre);
						arrow.transform.position = hit.point;
						Destroy(arrow.gameObject, 0.5f);
					}
				}
			}
		} else {
			// With no single touch, the explosion component may choose an enemy on its own when
			// nothing is targeted.
			lastNoTouchTime = Time.time;
			if (attackTarget == null) {
				attackTarget = cExplosion.CheckEnemy();
			}
		}

		//移动控制（移动到非攻击目标）
		targetDistance = Vector3.Distance(targetPos, mTransform.position);
		if (attackTarget == null) {
			switch (state) {
				case CharState.Move:
					// The move ends within 0.2 units: at 0.15 away the state becomes Idle.
					if (targetDistance < 0.2f) {
						state = CharState.Idle;
					} else {
						Move();
					}
					break;
				case CharState.Attack:
					state = CharState.Idle;
					break;
				case CharState.Idle:
					charAnim.RePlaceAnim("idle", 0.5f);
					break;
				default:
					break;
			}
		} else {
			//攻击控制（移动到攻击目标目标）
			if (attackTarget.state == CharState.Death) {
				attackTarget = null;
				state = CharState.Idle;
				return;
			}
			switch (state) {
				case CharState.Attack:
					// Out of range returns to chasing; in range, a new swing starts only once the
					// previous animation has finished.
					if (!IsInATKRange())
						state = CharState.Move;
					else if (IsATKTime())
						Attack();
					break;

				case CharState.Move:
					if (IsInATKRange())
						state = CharState.Attack;
					else 
						MoveToTarget();
					break;
				case CharState.Idle:
					// Idle with a target goes straight to Attack, and the range check follows next
					// frame.
					state = CharState.Attack;
					break;
				default:
					break;
			}
		}

		Gravity();
	}

	/// <summary>
	/// MP回复每多少秒执行一次
	/// </summary>
	protected virtual void MPRecover() {
		// MP is clamped at maxMP: MP 95 plus 10 with max 100 gives 100, not 105.
		if (stat.MP + stat.MPRecover > stat.maxMP) {
			stat.MP = stat.maxMP;
			return;
		}
		stat.MP += stat.MPRecover;
	}

	/// <summary>
	/// Adds recCount to HP or MP, capped at its maximum; other potion types change nothing.
	/// </summary>
	public void Recover(PotionType pt,int recCount) {
		switch (pt) {
			case PotionType.HP:
				if (stat.HP + recCount > stat.maxHP) {
					stat.HP = stat.maxHP;
				} else {
					stat.HP += recCount;
				}
				break;
			case PotionType.MP:
				if (stat.MP + recCount > stat.maxMP) {
					stat.MP = stat.maxMP;
				} else {
					stat.MP += recCount;
				}
				break;

		}
	}

	/// <summary>
	/// 移动到目标
	/// </summary>
	protected override void MoveToTarget() {
		LookAtTarget(attackTarget.transform.position);
		// Overwrites the ground-move distance, so Move picks run or walk from the distance to the
		// target.
		targetDistance = Vector3.Distance(attackTarget.transform.position, mTransform.position);
		Move();
	}

	void Move () {
		// Beyond 0.8 units it runs at full speed, closer it walks at half: moveSpeed 4 and
		// speedScale 1 give 4 or 2 units per second.
		if (targetDistance > 0.8f) {
			charAnim.RePlaceAnim("run", 0.2f);
			PlayAudioClip(audioRun);
			charCtrl.Move(transform.forward * stat.moveSpeed * stat.speedScale * Time.deltaTime);
		} else {
			charAnim.RePlaceAnim("walk", 0.8f);
			PlayAudioClip(audioWalk);
			charCtrl.Move(transform.forward * stat.moveSpeed * stat.speedScale * Time.deltaTime/2);
		}
	}

	/// <summary>
	/// 攻击状态的处理
	/// </summary>
	protected override void Attack() {
		// Start of this swing; IsATKTime measures the next one from here.
		paramTime = Time.time;
		// Damage lands 0.2 s later; UnderAttack cancels this pending call, so a hit interrupts the
		// swing.
		cExplosion.Invoke("AttackExplosion", 0.2f);
		// The integer upper bound is exclusive, so this yields 1 to 6, naming attack01 to
		// attack06.
		int attackNum = Random.Range(1, 7);//attack01-06
		string attackName = "attack0" + attackNum.ToString();
		GetComponent<AudioSource>().clip = audioAttack[Random.Range(0, audioAttack.Length)];
		GetComponent<AudioSource>().Play();
		charAnim.RePlaceAnim(attackName, 0.2f);
		if (attackTarget != null)
			LookAtTarget(attackTarget.transform.position);
		// Each animation spawns one or two weapon arcs with its own delays and roll angles.
		switch (attackName) {
			case "attack01":
				StartCoroutine(GenerateWeaponArc(0.3f, transform.position, Quaternion.Euler(0, 0, -60)));
				break;
			case "attack02":
				StartCoroutine(GenerateWeaponArc(0.4f, transform.position, Quaternion.Euler(0, 0, -50)));
				StartCoroutine(GenerateWeaponArc(0.8f, transform.position, Quaternion.Euler(0, 0, 60)));
				break;
			case "attack03":
				StartCoroutine(GenerateWeaponArc(0.3f, transform.position, Quaternion.Euler(0, 0, 65)));
				StartCoroutine(GenerateWeaponArc(0.8f, transform.position, Quaternion.Euler(0, 0, 60)));
				break;
			case "attack04":
				StartCoroutine(GenerateWeaponArc(0.3f, transform.position + Vector3.forward * 0.5f, Quaternion.Euler(0, 0, 90)));
				break;
			case "attack05":
				StartCoroutine(GenerateWeaponArc(0.3f, transform.position + Vector3.forward * 0.5f, Quaternion.Euler(0, 0, 0)));
				break;
			case "attack06":
				StartCoroutine(GenerateWeaponArc(0.2f, transform.position, Quaternion.Euler(0, 0, -60)));
				StartCoroutine(GenerateWeaponArc(0.8f, transform.position, Quaternion.Euler(0, 0, 60)));
				break;
		}
		//条件成就
		AchievementCtrl.curAch.dontATKInLevels = 1;
	}

	/// <summary>
	/// 死亡状态处理。
	/// </summary>
	/// <param name="deathTime">Death time.</param>
	protected override void Death(float deathTime = 1.0F) {
		// Invoke runs on scaled time, so at 0.2 the 0.2 s delay lasts about one real second before
		// DeathUIEvent restores normal speed.
		Time.timeScale = 0.2f;
		charAnim.DefaultPlay("dead");
		Invoke("DeathUIEvent", 0.2f);
		AchievementCtrl.curAch.deaths++;
		AchievementCtrl.RefreshAch((int)AchEnum.FirstDeath);//1死亡成就
		AchievementCtrl.RefreshAch((int)AchEnum.Deaths50);//2.//累计死亡
		// Stops Update and makes incoming hits do nothing.
		isInit = false;
	}

	protected void DeathUIEvent() {
		Time.timeScale = 1f;
		GUICtrl.self.CharDeathEvent();
	}

	public virtual void Revive() {
		Time.timeScale = 1.0f;
		charAnim.DefaultPlay("reborn");
		// isInit stays false until ReviveEvent, halfway through the reborn clip, so the player
		// neither acts nor takes damage before then.
		isInit = false;
		stat.HP = stat.maxHP;
		stat.MP = stat.maxMP;
		state = CharState.Idle;
		//effec
		Destroy(Instantiate(CharCtrl.self.effRevivePre, transform.position, Quaternion.identity), 3f);
		//激活技能 击飞附近敌人
		Invoke("ReviveEvent", charAnim.GetComponent<Animation>()["reborn"].length / 2);
	}

	protected void ReviveEvent() {
		// Enemies within 3 units take body damage and are pushed with force 100.
		Collider[] enemys = Physics.OverlapSphere(transform.position, 3.0f, LayerMaskCtrl.enemyLM);
		foreach (Collider enemy in enemys) {
			Enemy enemyCS = enemy.GetComponent<Enemy>();
			if (enemyCS != null) {
				enemyCS.UnderAttackByBody(this);
				enemyCS.AddForce(transform.position, 100);
			}
		}
		isInit = true;
		Invoke("ReviveEventLater", 5);
		// The 1000 bonus lasts 5 s, and ReviveEventLater subtracts exactly that amount.
		stat.DEF += 1000;
	}

	protected void ReviveEventLater() {
		stat.DEF -= 1000;
	}

	public override void UnderAttackByPro(Projectile pro) {
		if (!isInit)
			return;
		// A projectile's owner becomes the target only when nothing is targeted yet.
		if (attackTarget == null && pro.parent != null) {
			attackTarget = pro.parent;
		}
		UnderAttack(pro.baseStat.ATK, 0);
	}

	public override void UnderAttackByBody(LifeBody lb) {
		if (!isInit)
			return;
		UnderAttack(lb.baseStat.ATK, 0);
	}

	protected override void UnderAttack(int atk, float hitRecover) {
		if (!isUnderAttack) {
			isUnderAttack = true;
			// Opens the hit window, cancels the pending swing damage and shows an effect that is
			// destroyed when the window ends.
			Invoke("UnderAttackRcover", underAttackTime);
			cExplosion.CancelInvoke("AttackExplosion");
			charAnim.PlayAfterStop("underAttack");
			Destroy(KMTools.AddGameObj(gameObject, effectUnderAttack), underAttackTime);
			base.UnderAttack(atk, hitRecover);
		}
	}

	protected void UnderAttackRcover() {
		isUnderAttack = false;
	}

	public override bool IsATKTime() {
		//动画播放一次的时间预期"attack01"长度与速度成反比
		return Time.time > charAnim.GetComponent<Animation>()[charAnim.currentName].length / stat.speedScale + paramTime;
	}

	void OnControllerColliderHit(ControllerColliderHit hit) {
		Rigidbody body = hit.collider.attachedRigidbody;
		if (body == null || body.isKinematic) {
			return;
		}
		// Bodies hit while moving steeply down, with y below -0.3, are not pushed.
		if (hit.moveDirection.y < -0.3f) {
			return;
		}
		Vector3 pushVelocity = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
		// Pushes only horizontally, at a speed scaled by force divided by 3.
		body.velocity = pushVelocity * stat.force / 3;
	}

	public override bool IsInATKRange() {
		if (attackTarget != null)
			return ATKRange * 2.0F > Vector3.Distance(transform.position, attackTarget.transform.position);
		return false;
	}

	public override bool IsInATKRange(GameObject go) {
		return ATKRange > Vector3.Distance(transform.position,go.transform.position);
	}

	/// <summary>
	/// 添加玩家装备信息。
	/// </summary>
	protected void AddEquipStat() {
		//cloth
		StatEquip tempEquip = GM.GetEquipped(EquipType.Cloth);
		if (tempEquip != null) {
			AddEquipStat(tempEquip);
		}
		//boot
		tempEquip = GM.GetEquipped(EquipType.Boot);
		if (tempEquip != null) {
			AddEquipStat(tempEquip);
		}
		//necklace
		tempEquip = GM.GetEquipped(EquipType.Necklace);
		if (tempEquip != null) {
			AddEquipStat(tempEquip);
		}
		//helmet
		tempEquip = GM.GetEquipped(EquipType.Helmet);
		if (tempEquip != null) {
			AddEquipStat(tempEquip);
		}
		//ring
		tempEquip = GM.GetEquipped(EquipType.Ring);
		if (tempEquip != null) {
			AddEquipStat(tempEquip);
		}
		//weapon
		tempEquip = GM.GetEquipped(EquipType.Weapon);
		if (tempEquip != null) {
			AddEquipStat(tempEquip);
		}

		// After the equipment is added, both maximums are set from the current totals, so HP and
		// MP start full.
		baseStat = stat;
		baseStat.maxHP = baseStat.HP;
		stat.maxMP = stat.MP;
	}

	/// <summary>
	/// 添加玩家要备状态信息函数重载
	/// </summary>
	/// <param name="s">S.</param>
	protected void AddEquipStat(StatEquip s) {
		// Only these six fields come from the equipment; its other fields are ignored.
		stat.HP += s.HP;
		stat.MP += s.MP;
		stat.ATK += s.ATK;
		stat.DEF += s.DEF;
		stat.moveSpeed += s.moveSpeed;
		stat.hitRecover += s.hitRecover;
	}

	public IEnumerator GenerateWeaponArc(float waitForTime,Vector3 pos , Quaternion rot) {
		yield return new WaitForSeconds(waitForTime);
		// The arc appears 0.7 units above pos and is turned by the player's facing, then by rot;
		// pos was captured at the call, so it does not follow the player during the wait.
		GameObject weaponArc = (GameObject)Instantiate(weaponArcPrefab, pos + new Vector3(0,0.7F,0), transform.rotation * rot);
		// The arc is placed under EffectCtrl.self only when that exists; otherwise it stays at the
		// scene root.
		if (EffectCtrl.self != null)
			weaponArc.transform.parent = EffectCtrl.self;
	}
}
