/// <summary>
/// Easy, Normal and Hard are 0 to 2; the menu casts indexes 1 and 2.
/// </summary>
public enum Difficulty
{
    Easy,
    Normal,
    Hard,
}
