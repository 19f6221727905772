/*
 * Declares no members, so it behaves exactly as its base, Enemy.
 */
using UnityEngine;

public class EnemyFogZombie : Enemy
{
}
