/*
 * Sets up a boss from the given stats, stops its NavMeshAgent at attack range, and then runs the
 * shared Enemy Init.
 */
using UnityEngine;

public class Boss : Enemy
{

    public Boss()
    {

    }
    
    public void Init(StatEnemy s)
    {
        stat = s;
        baseStat = stat;
        nav = GetComponent<NavMeshAgent>();

        nav.stoppingDistance = baseStat.ATKRange;

        nav.enabled = true;

        Init();

    }
}
