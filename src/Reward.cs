/// <summary>
/// Reward given as a type string paired with a count.
/// </summary>
public class Reward
{
    public string rewardType;
    public int rewardCount;
}
