/// <summary>
/// Unit states; Move, Static and UnderAttack follow Death as 3, 4 and 5.
/// </summary>
public enum CharState
{
    Idle = 0,
    Attack = 1,
    Death = 2,
    Move,
    Static,
    UnderAttack,
}
