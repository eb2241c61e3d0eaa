/// <summary>
/// Diamonds are split into local and real counts; GetDiamondCount is their sum.
/// </summary>
public interface IUserInfoService
{
    /// <summary>
    /// Coin, diamond and event-coin balances are each read through a getter and changed through an
    /// Add method taking a signed delta.
    /// </summary>
    int      GetCoinCount();
    int      GetDiamondCount();
    int      GetLocalDiamondCount();
    int      GetRealDiamondCount();
    int      GetEventCoinCount();
    /// <summary>
    /// Tool counts here are keyed by an int id, while IToolService keys them by TOOL_TYPE.
    /// </summary>
    int      GetToolCount(int toolId);
    bool GetXiangIntroLeft();
    bool GetXiangIntroRight();

    void UseXiangIntroLeft();
    void UseXiangIntroRight();


    bool IsPlayMainTaskPanle(int taskId);
    void SetMainTaskPanle(int taskId);
    void AddCoinCount(int delta);
    void AddRealDiamondCount(int delta);
    void AddLocalDiamondCount(int delta);
    /// <summary>
    /// Only the real diamond count has a setter that replaces its value; the local count changes
    /// only through AddLocalDiamondCount.
    /// </summary>
    void SetRealDiamondCount(int realDiamondCount);
    void AddEventCoinCount(int delta);
    void AddToolCount (int toolId, int delta);
    bool IsSlotLocked (int slotId);
    void SetSlotLocked (int slotId, bool locked);
    int      GetStrengthCount();
    /// <summary>
    /// The bool is not read: the count changes by delta either way.
    /// </summary>
    void AddStrengthCount (int delta,bool type);
    int      GetStrengthRecoverySeconds();
    /// <summary>
    /// Max score is kept per event id, while latest score, coin gain, distance and in-game
    /// multiplier are single values with no id.
    /// </summary>
    int      GetMaxScore(int eventId);
    void    SetMaxScore (int score,int eventId);
    int      GetLatestScore();
    void    SetLatestScore (int score);
    int      GetLatestCoinGain();
    void    SetLatestCoinGain (int coinGain);
    int      GetLatestDist();
    void    SetLatestDist (int dist);
    float      GetLatestInGameScoreMultiplier();
    void    SetLatestInGameScoreMultiplier (float scoreMultiplier);
    /// <summary>
    /// isDetailPage defaults to false, so callers that omit it get the non-detail-page multiplier.
    /// </summary>
    float      GetBaseScoreMultiplier(bool isDetailPage = false);
    bool GetScoreMultiplierIsChange();
    void SetLastScoreMultiplier(float lastScoreMultiplier);
    int GetLastGameGainCion();

    int      GetFreeCoinPetCount();
    int      GetFreeDiamondPetCount();
    int      GetCostCoinPetCount();
    int      GetCostDiamondPetCount();
    /// <summary>
    /// Free pet and card counts rise by a delta plus a bool, while the paid pet counts have only
    /// parameterless Reduce methods.
    /// </summary>
    void AddFreeCoinPetCount(int delta,bool type);
    void AddFreeDiamondPetCount(int delta,bool type);
    void ReduceFreeCoinPetCount();
    void ReduceFreeDiamondPetCount();
    void ReduceCostCoinPetCount();
    void ReduceCostDiamondPetCount();
    int GetCurrentFreeDiamondPetCooldown();
    int GetCurrentFreeCoinPetCooldown();
    int GetCostCoinPetPrice();
    int GetCostDiamondPetPrice();

    int      GetFreeCoinCardCount();
    int      GetFreeDiamondCardCount();
    void AddFreeCoinCardCount(int delta,bool type);
    void AddFreeDiamondCardCount(int delta,bool type);
    int      GetCostCoinCardPrice();
    int      GetCostDiamondCardPrice();
    int      GetTenTimesCostCoinCardPrice();
    int      GetTenTimesCostDiamondCardPrice();

    int      GetChallangeBallCount();
    void    SetChallangeBallCount (int count);
    void AddChallengeBallCount(int delta);
    void ReduceChallengeBallCount();
    /// <summary>
    /// The current cooldown is read as an int, but the last cooldown is stored and read back as a
    /// string.
    /// </summary>
    int GetCurrentChallangeBallCooldown();
    float GetChallangeBallRate();
    void SetChallangeBallRate(float rate);
    void AddChallangeBallRate(float delta);
    string GetLastChallangeBallCoolDown();
    void SetLastChallangeBallCoolDown(string cd);


    /// <summary>
    /// Music and audio status are ints, not bools, so the signature admits more than two states.
    /// </summary>
    void SetMusicStutas(int status);
    void SetAudioStutas(int status);

    int GetMusicStutas();
    int GetAudioStutas();

    /// <summary>
    /// Each first-purchase flag pairs a parameterless Use method with a bool getter, so the
    /// interface gives no way to clear a flag.
    /// </summary>
    void UseFirstCoinBuyFiveTime();
    void UseFirstDiamondBuyFiveTime();
    void UseFirstDiamondOnce();

    bool GetUseFirstCoinBuyFiveTime();
    bool GetUseFirstDiamondBuyFiveTime();
    bool GetUseFirstDiamondOnce();


    void StopPulse();
    void Stop();
}
