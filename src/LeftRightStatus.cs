/// <summary>
/// Horizontal status values: LEFT is 0, RIGHT is 1 and MIDDLE is 2.
/// </summary>
public enum LeftRightStatus
{
    LEFT,
    RIGHT,
    MIDDLE
}
