/*
 * Single-attack boss: it faces the target, plays attack01 with any attack sound, then runs the
 * inherited AttackSphere after waitTimeForATK01 divided by speedScale.
 */
using UnityEngine;

public class B_CanniballPlant : Boss {

    public float waitTimeForATK01 = 0.5f;

    protected override void Attack()
    {
        LookAtTarget(attackTarget.transform.position);

        ATKAnim("attack01", 0.2f);

        if (soundAttack != null)
        {
            GetComponent<AudioSource>().clip = soundAttack;
            GetComponent<AudioSource>().Play();
        }

        Invoke("AttackSphere", waitTimeForATK01 / baseStat.speedScale);

    }
  
}
