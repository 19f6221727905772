/// <summary>
/// Three values in declaration order: Char 0, Enemy 1, Tower 2.
/// </summary>
public enum LifeBodyType
{
    Char,
    Enemy,
    Tower,
}
