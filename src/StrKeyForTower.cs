/// <summary>
/// Nine values, 0 to 8; T0102_BolaAxe is 0, so the digits in the names are not the values.
/// </summary>
public enum StrKeyForTower
{
    T0102_BolaAxe,
    T0103_Mortar,
    T0104_FireDragon,
    T0105_TelsaTower,
    T0106_ToyHouse,
    T0107_GiantRook,
    T0108_WitchStaff,
    T0109_PowderKag,
    T0110_IceTower,
}
