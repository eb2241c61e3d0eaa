/// <summary>
/// Press rotation direction, with MIDDLE as a third value after LEFT and RIGHT.
/// </summary>
public enum PressRotation
{
    LEFT,
    RIGHT,
    MIDDLE
}
