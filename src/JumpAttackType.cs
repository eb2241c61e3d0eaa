/// <summary>
/// Three jump attack heights, in order: UP, MIDDLE and Down.
/// </summary>
public enum JumpAttackType
{
    UP,
    MIDDLE,
    Down
}
