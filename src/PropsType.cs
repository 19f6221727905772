/// <summary>
/// Two values in declaration order: Equip is 0 and Consumable is 1.
/// </summary>
public enum PropsType
{
    Equip,
    Consumable,
}
