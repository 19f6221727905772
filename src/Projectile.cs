/*
 * Base for projectiles that are aimed by Init and then flown and collision-checked each frame.
 * Update calls Move and then ColliderEvent, and subclasses decide how to find targets and what a
 * hit does. The target layer mask is resolved lazily from selfType. Hit effects are created under
 * ProjectileCtrl and reparented under EffectCtrl.
 */
using UnityEngine;

public abstract class Projectile : MonoBehaviour {
    protected bool isInit;
    [System.NonSerialized]
    public LifeBody parent;
    [System.NonSerialized]
    public LifeBody target;

    /// <summary> 射击者基本属性 </summary>
    public PropertiesLifeBody baseStat;
    public LifeBodyType selfType;

    protected abstract void ColliderEvent();
    /// <summary>
    /// -1 means not resolved yet. A selfType with no case in GetTargetLMBySelfType leaves it at -1,
    /// so the getter retries on every access.
    /// </summary>
    protected int targetLM = -1;
    protected int tLM {
        get {
            if (targetLM == -1)
                targetLM = GetTargetLMBySelfType(selfType);
            return targetLM;
        }
    }

    /// <summary> 是否移动 </summary>
    public bool isMove = true;

    /// <summary> 速度 </summary>
    public float speed = 10;
    /// <summary> 存在时间（当时飞行时间赋值给他） </summary>
    public float destoryTime = 5;
    /// <summary> 攻击范围 </summary>
    public float radius = .25f;

    /// <summary>
    /// Only runs after Init has set isInit. A subclass that declares its own Update replaces this
    /// loop.
    /// </summary>
    void Update() {
        if (!isInit)
            return;
        //飞行
        Move();
        //碰撞
        ColliderEvent();
    }

    protected virtual void Move() {
        if (isMove) {
            transform.position += transform.forward * speed * Time.deltaTime;
        }
    }

    protected virtual void OnDrawGizmosSelected() {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, radius);
    }

    /// <summary> 初始化 </summary>
    /// <param name="parent"> 发射者 </param>
    /// <param name="t"> 目标 </param>
    public virtual void Init(LifeBody parent, LifeBody t) {
        // t is dereferenced here, so callers must pass a non-null target.
        target = t;
        LookAtTarget(t.transform.position);
        baseStat = parent.baseStat.Copy();
        this.parent = parent;
        isInit = true;
        //设置存在时间
        Destroy(gameObject, destoryTime);
    }

    /// <summary> 发信息给目标 </summary>
    protected virtual void SendMessageToTarget() {
        if (target != null)
        {
            Enemy e = target.GetComponent<Enemy>();
            // Knockback is applied only to Enemy components, and only when force is positive.
            if (baseStat.force > 0 && e != null)
                e.AddForce(transform.position, baseStat.force);
            target.UnderAttackByPro(this);
        }
        // The projectile is destroyed even when there is no target.
        Destroy(gameObject);
    }

    /// <summary> 添加攻击特效于自身位置 </summary>
    protected virtual void AddHitEffect(GameObject effect, float time = 1) {
        AddHitEffect(effect, transform.position, time);
    }

    /// <summary> 添加攻击特效 </summary>
    protected virtual void AddHitEffect(GameObject effect, Vector3 pos, float delTime = 1) {
        // The effect is created under the ProjectileCtrl object and then moved under
        // EffectCtrl.self, and it is removed after delTime seconds.
        GameObject go = KMTools.AddGameObj(ProjectileCtrl.self.gameObject, effect);
        go.transform.position = pos;
        go.transform.parent = EffectCtrl.self;
        Destroy(go, delTime);
    }

    protected virtual void LookAtTarget(Vector3 pos) {
        // Flattening y keeps the projectile aimed horizontally at the target.
        pos.y = transform.position.y;
        transform.LookAt(pos);
    }

    protected int GetTargetLMBySelfType(LifeBodyType t) {
        int retLM = -1;
        switch (t)
        {
            case LifeBodyType.Char: retLM = LayerMaskCtrl.enemyLM; break;
            case LifeBodyType.Enemy: retLM = LayerMaskCtrl.playerLM; break;
            case LifeBodyType.Tower: retLM = LayerMaskCtrl.enemyLM; break;
        }
        return retLM;
    }
}
