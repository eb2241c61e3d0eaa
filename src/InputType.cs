/// <summary>
/// Lists the five player input gestures: click, slice, shake, tilt and hold.
/// </summary>
public enum InputType
{
    CLICK,
    SLICE,
    SHAKE,
    TILT,
    HOLD
}
