using UnityEngine;

/// <summary>
/// A tower built on a TowerBase: it attacks the nearest enemy in range (or the one the hero
/// points at) and stands for statTime seconds.
/// </summary>
public class Tower : LifeBody
{
	public StatTower stat; // set by TowerCtrl when built
	public Transform firePoint;
	public GameObject child; // the model
	public AudioClip soundATK;

	protected float buildTime;

	void Start()
	{
		Init();
	}

	void FixedUpdate()
	{
		if(isInit)
			UpdateState();
	}

	protected override void Init()
	{
		baseStat = stat;
		targetLM = LayerMaskCtrl.enemyLM;
		buildTime = Time.time;
		base.Init();
	}

	protected override void UpdateState()
	{
		if(state == CharState.Death)
		{
			Death(2f);
		}
		else
		{
			if(baseStat.HP <= 0)
			{
				state = CharState.Death;
				return;
			}
			Timing();
			// The hero's target is kept while it lives and stays in range; otherwise the nearest.
			if(attackTarget == null || attackTarget.state == CharState.Death || !IsInATKRange())
				attackTarget = SearchTarget();
			if(attackTarget != null && IsATKTime())
			{
				Attack();
				paramTime = Time.time;
			}
		}
	}

	protected override void Attack()
	{
		LookAtTarget(attackTarget.transform.position);
		if(charAnim != null)
			charAnim.RePlaceAnim("attack", 0.2f);
		if(soundATK != null)
			PlayAudioClip(soundATK);
		AddProjectile(firePoint.gameObject);
	}

	protected override LifeBody SearchTarget()
	{
		LifeBody nearest = null;
		float dis = baseStat.ATKRange;
		foreach(Collider c in Physics.OverlapSphere(transform.position, baseStat.ATKRange, targetLM))
		{
			LifeBody lb = c.GetComponent<LifeBody>();
			float d = Vector3.Distance(transform.position, c.transform.position);
			if(lb != null && lb.state != CharState.Death && d < dis)
			{
				dis = d;
				nearest = lb;
			}
		}
		return nearest;
	}

	// The tower stands statTime seconds, then dies and frees its base.
	public void Timing()
	{
		if(Time.time > buildTime + stat.statTime)
			state = CharState.Death;
	}

	// Tints the model, e.g. the drag preview green over a free base and red elsewhere.
	public void SetColor(Color c)
	{
		foreach(Renderer r in child.GetComponentsInChildren<Renderer>())
			r.material.color = c;
	}
}
