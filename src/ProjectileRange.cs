/*
 * Expanding shockwave whose radius grows each frame, hitting each LifeBody inside it once. It is
 * destroyed when the radius reaches rMax.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProjectileRange : Projectile {
    protected bool isAtkOver;
    public float rMax = 5;
    public float rDouble = 1.1f;
    protected List<LifeBody> atkTargets = new List<LifeBody>();
    
    protected override void Move() {
        //半径扩大
        if (radius < rMax) {
            // With the defaults of radius 0.25, rMax 5 and rDouble 1.1, the radius reaches its
            // limit after about 4.3 seconds.
            radius += Time.deltaTime * rDouble;
        }
        else //达到范围销毁
        {
            // This flag blocks hits in the ColliderEvent that still runs this frame, because
            // Destroy is deferred.
            isAtkOver = true;
            Destroy(gameObject);
        }
    }
    
    protected override void SendMessageToTarget() {
        if (isAtkOver)
            return;
        // atkTargets holds everything already hit, so each body takes damage only once per wave.
        foreach (LifeBody lb in atkTargets)
            if (lb == target)
                return;
        if (target != null) {
            atkTargets.Add(target);
            Enemy e = target.GetComponent<Enemy>();
            if (baseStat.force > 0 && e != null)
            {
                e.AddForce(transform.position, baseStat.force);
            }
            target.UnderAttackByPro(this);
        }
    }

    protected override void ColliderEvent() {
        // The mask is chosen from this object's own layer rather than from tLM. On the "Enemy"
        // layer the wave hits playerLM; on any other layer it hits the Enemy layer.
        int enemyLayer = LayerMask.NameToLayer("Enemy");
        if (gameObject.layer == enemyLayer) {
            foreach (Collider c in Physics.OverlapSphere(transform.position, radius, LayerMaskCtrl.playerLM)) {
                target = c.GetComponent<LifeBody>();
                SendMessageToTarget();
            }
        }
        else {
            foreach (Collider c in Physics.OverlapSphere(transform.position, radius, 1 << enemyLayer)) {
                target = c.GetComponent<LifeBody>();
                SendMessageToTarget();
            }
        }
    }
}
