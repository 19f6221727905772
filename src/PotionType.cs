/// <summary>
/// Three values in declaration order: Red 0, HP 1, MP 2.
/// </summary>
public enum PotionType
{
    Red,
    HP,
    MP,
}
