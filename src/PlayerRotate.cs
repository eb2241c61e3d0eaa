/// <summary>
/// Player rotation with only LEFT and RIGHT, unlike PressRotation, which adds MIDDLE.
/// </summary>
public enum PlayerRotate
{
    LEFT,
    RIGHT
}
