/// <summary>
/// Reward type is passed as a string, so callers and implementers must agree on the exact spelling.
/// </summary>
public interface IRewardService
{
    /**
     * 返回最后奖励的道具ID
     * string rewardType：奖励类型
     * int rewardCount:奖励数量
     */
    int CollectReward(string rewardType, int rewardCount);
}
