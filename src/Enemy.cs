using UnityEngine;

/// <summary>
/// 敌人 base: finds the hero or a tower on its target layers, walks to it and strikes in front
/// (AttackSphere), or shoots its projectile prefab from firePoint. On death it pays out the kill
/// and its loot.
/// </summary>
public class Enemy : LifeBody
{
    public string strKey;
    public StatEnemy stat;
    public Transform firePoint;
    public Projectile projectile; // the last shot
    public NavMeshAgent nav;
    public float radius = 1f; // melee reach in front
    public AudioClip soundAttack;
    public AudioClip soundUnderAttack;
    public AudioClip soundWalk;
    public int currentCount; // hits left before the next stagger
    public float paramATKTime; // when the last attack began

    /// <summary>
    /// Keeps s itself as its stat, so later changes to s (EnemyCtrl's strengthening) reach it.
    /// First the level's ATK, DEF and HP, times pctATK, pctDEF, pctHP percent, raise s.
    /// </summary>
    public void Init(StatEnemy s, StatLevel level)
    {
        s.ATK += level.ATK * s.pctATK / 100;
        s.DEF += level.DEF * s.pctDEF / 100;
        s.HP += level.HP * s.pctHP / 100;
        s.maxHP = s.HP;
        stat = s;
        baseStat = stat;
        nav = GetComponent<NavMeshAgent>();
        nav.stoppingDistance = baseStat.ATKRange;
        nav.enabled = true;
        Init();
    }

    protected override void Init()
    {
        base.Init();
        targetLM = LayerMaskCtrl.playerLM; // the hero and the towers
        currentCount = stat.underAttackCount;
    }

    void FixedUpdate()
    {
        if (isInit)
            UpdateState();
    }

    protected override void UpdateState()
    {
        if (!GameCtrl.self.isBattle)
            return;
        // Stunned or staggered: stand until the wait is over.
        if (state == CharState.Static || state == CharState.UnderAttack)
        {
            nav.Stop();
            if (!IsTargetTime(waitTime))
                return;
            state = CharState.Idle;
        }
        if (attackTarget == null || attackTarget.state == CharState.Death || !IsInLookRange(attackTarget.gameObject))
            attackTarget = SearchTarget();
        if (attackTarget == null)
        {
            state = CharState.Idle;
            nav.Stop();
            charAnim.RePlaceAnim("idle", 0.3f);
        }
        else if (IsInATKRange())
        {
            state = CharState.Attack;
            nav.Stop();
            if (IsATKTime())
                Attack();
            else
                ColdDownAction();
        }
        else
        {
            state = CharState.Move;
            MoveToTarget();
        }
    }

    /// <summary>
    /// The nearest living body on the target layers within lookRange, other than itself.
    /// </summary>
    protected override LifeBody SearchTarget()
    {
        LifeBody found = null;
        float min = baseStat.lookRange;
        foreach (Collider c in Physics.OverlapSphere(transform.position, baseStat.lookRange, targetLM))
        {
            LifeBody lb = c.GetComponent<LifeBody>();
            if (lb == null || lb == this || lb.state == CharState.Death)
                continue;
            float d = Vector3.Distance(transform.position, lb.transform.position);
            if (d < min)
            {
                min = d;
                found = lb;
            }
        }
        return found;
    }

    protected override void MoveToTarget()
    {
        charAnim.RePlaceAnim("walk", 0.2f);
        nav.destination = attackTarget.transform.position;
        nav.speed = baseStat.moveSpeed * baseStat.speedScale;
        nav.Resume();
    }

    protected override void Attack()
    {
        LookAtTarget(attackTarget.transform.position);
        ATKAnim("attack01", 0.2f);
        // With a projectile prefab the enemy shoots; without, it strikes in front.
        Invoke(projectilePre != null ? "Shoot" : "AttackSphere", InvokeAttackTime(0.5f));
    }

    /// <summary>
    /// Starts an attack clip; IsATKTime counts the interval from here.
    /// </summary>
    public void ATKAnim(string animName, float fade)
    {
        paramTime = Time.time;
        paramATKTime = Time.time;
        state = CharState.Attack;
        charAnim.RePlaceAnim(animName, fade);
    }

    /// <summary>
    /// A delay of the clips, shorter as the enemy is sped up.
    /// </summary>
    public float InvokeAttackTime(float t)
    {
        return t / baseStat.speedScale;
    }

    protected void Shoot()
    {
        if (attackTarget != null)
            projectile = AddProjectile(firePoint.gameObject);
    }

    /// <summary>
    /// Hits every body on the target layers within radius in front, other than itself.
    /// </summary>
    protected virtual void AttackSphere()
    {
        foreach (Collider c in Physics.OverlapSphere(transform.position + transform.forward * radius, radius, targetLM))
        {
            LifeBody lb = c.GetComponent<LifeBody>();
            if (lb != null && lb != this)
                lb.UnderAttackByBody(this);
        }
    }

    /// <summary>
    /// Between two attacks.
    /// </summary>
    protected virtual void ColdDownAction()
    {
        charAnim.RePlaceAnim("idle", 0.3f);
    }

    /// <summary>
    /// Pushed away from fromPos at force / 5 a second, which its Rigidbody damps.
    /// </summary>
    public void AddForce(Vector3 fromPos, float force)
    {
        Vector3 dir = transform.position - fromPos;
        dir.y = 0;
        GetComponent<Rigidbody>().velocity += dir.normalized * force / 5;
    }

    /// <summary>
    /// Every underAttackCount-th hit that does not kill staggers it for the attacker's
    /// hitRecover and breaks off its attack.
    /// </summary>
    protected override void UnderAttack(int atk, float hitRecover)
    {
        if (!isInit)
            return;
        charHUD.DisplayHP();
        currentCount--;
        if (atk - baseStat.DEF < baseStat.HP && currentCount <= 0)
        {
            currentCount = stat.underAttackCount;
            state = CharState.UnderAttack;
            paramTime = Time.time;
            waitTime = hitRecover;
            charAnim.PlayAfterStop("underAttack");
            CancelInvoke("AttackSphere");
            CancelInvoke("Shoot");
            CanInvokeEventByUnderAttack();
        }
        base.UnderAttack(atk, hitRecover);
    }

    /// <summary>
    /// Out of the level's list, the kill and its EXP counted, the loot dropped, then the dead
    /// clip and gone.
    /// </summary>
    protected override void Death(float deathTime = 2)
    {
        if (!isInit)
            return;
        isInit = false;
        EnemyCtrl.self.enemys.Remove(this);
        GUICtrl.self.kills++;
        GUICtrl.self.EXPCount += stat.EXP;
        AchievementCtrl.curAch.kills++;
        if (KMTools.OddsByInt(stat.pctCopper))
            LootCtrl.self.AddCopper(transform, stat.copper, Random.Range(1, 4));
        if (KMTools.OddsByInt(10))
            LootCtrl.self.AddBoxKey(transform.position);
        CancelInvoke();
        nav.enabled = false;
        GetComponent<Collider>().enabled = false;
        charAnim.PlayAfterStop("dead");
        base.Death(deathTime);
    }
}
