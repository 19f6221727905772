/// <summary>
/// Twelve values, 0 to 11: seven E_ keys, then five B_.
/// </summary>
public enum EnemyStrKey
{
    E_OrcWarrior,
    E_Skull,
    E_OrcLancer,
    E_Spiritist,
    E_MediumMonster,
    E_OneEyeGiant,
    E_GreenGoblin,
    B_StoneStatue,
    B_CanniballPlant,
    B_RedRock,
    B_SpineLord,
    B_AncientHellFire,
}
