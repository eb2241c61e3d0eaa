/// <summary>
/// Marks whether an obstacle is passed by jumping or by sliding.
/// </summary>
public enum JumpOrSlideObstacles
{
    JUMPOVER,
    SLIDEOVER
}
