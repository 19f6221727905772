/// <summary>
/// Eight attribute kinds, valued 0 to 7 in declared order.
/// </summary>
public enum CharAttributeType
{
    Fire,
    Ice,
    Poison,
    Quicken,
    Vertigo,
    Electricity,
    Recover,
    Chaos,
}
