
/// <summary>
/// Declares string-keyed timers and counters: countdowns with an optional start offset in seconds,
/// daily amounts (with an offset-time variant) and total amounts. Callers register, use, reset,
/// unregister or read them, and must use the same key across those calls.
/// </summary>
public interface ITimeService
{
    /// <summary>
    /// register CountDown
    /// </summary>
    /// <param name="key"></param>
    /// <param name="duration"></param>
    void RegisterCountDown(string key, int duration, int offsetSeconds = 0);
    void RegisterDailyAmount(string key, int count);
    void UseDailyAmountCount(string key);
    void RegisterTotalAmount(string key, int count);
    void UseTotalAmountCount(string key);
    void UnregisterCountDown(string key);
    void UnregisterDailyAmount(string key);
    void UnregisterTotalAmount(string key);
    void ResetCountDown(string key);
    void RegisterDailyAmountOffSet(string key, int count, int offSetTime);
    void UseDailyAmountCountOffSet(string key);

    int GetCountDownAmount(string key);

    int GetCountDownRemainedDuration(string key);

    int GetDailyAmount(string key);
    int GetDailyAmountOffSet(string key);

    /// <summary>
    /// 获取总数
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    int GetTotalAmount(string key);
}
