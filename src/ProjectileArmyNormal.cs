/*
 * Enemy projectile that adds nothing to the ProjectileEnemy behaviour it inherits.
 */
using UnityEngine;

public class ProjectileArmyNormal : ProjectileEnemy
{

    public ProjectileArmyNormal()
    {

    }
}
