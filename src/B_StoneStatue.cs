/*
 * Single-attack boss whose delayed hit spawns a visual effect at ATKEctPoint before running the
 * inherited AttackSphere. The delay is waitTimeForATK01 divided by speedScale.
 */
using UnityEngine;

public class B_StoneStatue : Boss {

	public GameObject ATKEffectPre;
	public Transform ATKEctPoint;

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

    protected override void AttackSphere()
    {
		// The effect is placed with no rotation and destroyed 2 s later, so every copy is removed
		// on a fixed timer.
		Destroy(GameObject.Instantiate(ATKEffectPre, ATKEctPoint.position, Quaternion.identity), 2f);

        base.AttackSphere();
    }
}
