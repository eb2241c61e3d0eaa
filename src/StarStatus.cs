/// <summary>
/// Star display state: NORMAL, SELECTED or TEAM, numbered 0 to 2.
/// </summary>
public enum StarStatus
{
    NORMAL,
    SELECTED,
    TEAM
}
