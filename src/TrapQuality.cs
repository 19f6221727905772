/// <summary>
/// Three values in declaration order: Normal 0, High 1, Super 2.
/// </summary>
public enum TrapQuality
{
    Normal,
    High,
    Super,
}
