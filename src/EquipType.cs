/// <summary>
/// Six values in declaration order, from Weapon at 0 to Boot at 5.
/// </summary>
public enum EquipType
{
    Weapon,
    Cloth,
    Helmet,
    Necklace,
    Ring,
    Boot,
}
