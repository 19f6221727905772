/*
 * Drives a spike trap that attacks in bursts: after a start delay it fires cycleCount attacks back
 * to back, waits cycleInterval, and repeats. Each attack plays the attack animation and samples a
 * sphere at attackPoint for 0.8 s, damaging each living body on the player, tower or enemy layers
 * at most once per attack.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpikeTrap : MonoBehaviour
{
    protected int currentCount;
    public TrapQuality quality;
    public Transform attackPoint;

    void Start()
    {
        Init();
    }

    /// <summary>
    /// Damage comes from GameCtrl.trapATK with integer bonuses: 50 becomes 55 for High and 60 for
    /// Super, while 7 stays 7 for High because 7 * 10 / 100 is 0.
    /// </summary>
    void Init()
    {
        currentCount = cycleCount;

        this.ATK = GameCtrl.self.trapATK;
        switch (this.quality)
        {
            case (TrapQuality.Normal):
                break;
            case TrapQuality.High:
                ATK += ATK * 10 / 100;
                break;
            case TrapQuality.Super:
                ATK += ATK * 20 / 100;
                break;
        }

        this.GetComponent<Animation>().wrapMode = WrapMode.Once;
        animLength = this.GetComponent<Animation>()["attack"].length;
        Invoke("InitByDelay", delay);
    }

    void InitByDelay()
    {
        isInit = true;
    }

    float animLength;
    int ATK;
    void Update()
    {
        if (isInit)
            UpdateState();
    }
    bool isInit;
    float paramTime;
    /// <summary>
    /// Checked only on every tenth frame. When a burst starts, paramTime is set to the end of the
    /// burst, so the next one begins cycleInterval later: with a 1 s animation, 3 attacks and a 3 s
    /// interval, bursts start about 6 s apart.
    /// </summary>
    void UpdateState()
    {
        if (Time.frameCount % 10 == 0 && Time.time > cycleInterval + paramTime)
        {
            Attack();
            paramTime = Time.time + cycleCount * animLength;
        }
    }

    public float delay = 1.5f;
    public int cycleCount = 3;
    public float cycleInterval = 3f;

    /// <summary>
    /// Reschedules itself animLength later until currentCount reaches 1, then restores the count
    /// for the next burst.
    /// </summary>
    protected void Attack()
    {
        GetComponent<Animation>().Stop();
        GetComponent<Animation>().CrossFade("attack", 0.2f);

        InvokeRepeating("ColliderEvent", 0f, 0.19f);

        Invoke("CancelInvokeCollider", 0.8f);

        if (currentCount > 1)
        {
            currentCount -= 1;
            Invoke("Attack", animLength);
        }
        else
        {
            currentCount = cycleCount;
        }
    }

    float radius = 0.5f;
    List<Collider> already = new List<Collider>();
    protected void CancelInvokeCollider()
    {
        already.Clear();
        CancelInvoke("ColliderEvent");
    }
    /// <summary>
    /// Runs every 0.19 s within the 0.8 s window, giving about five samples; the already list keeps
    /// a collider from being hit twice in one attack, and CancelInvokeCollider clears it.
    /// </summary>
    protected void ColliderEvent()
    {
        Collider[] cols = Physics.OverlapSphere(attackPoint.position, radius, LayerMaskCtrl.lifeBodyLM);
        foreach (var c in cols)
        {
            if (already.Contains(c))
                continue;
            already.Add(c);
            LifeBody life = c.GetComponent<LifeBody>();
            if (life != null)
            {
                life.UnderAttackByTrap(ATK);

                Vector3 pos = c.ClosestPointOnBounds(attackPoint.position);
                ColliderEffect(pos);
            }
        }
    }

    protected void ColliderEffect(Vector3 pos)
    {
    }

    protected virtual void OnDrawGizmos()
    {
        if (attackPoint == null)
            return;

        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(attackPoint.position, radius);
    }
}
