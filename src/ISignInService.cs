using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Two sign-in flows live here: a monthly one and a seven-day one, each with its own day count and
/// collect call.
/// </summary>
public interface ISignInService
{
    void LoadSignInPrize();//加载签到内容
    IList<SignInPrize> GetAllSignInPrize();//获取所有签到内容
    IList<SignInPrize> GetCurrentSevenDaysModeSignPrize();//获取7日签到的列表

    bool GetSevenDaysModeTodayIsSignIn();//获取七天签到的状态
    int GetSevenDaysModeSignInTotalDays();//获取七天签到的天数
    /// <summary>
    /// Add and Reset act only on the seven-day count; the monthly count is kept apart.
    /// </summary>
    void AddSevenDaysModeSignInTotalDays();//增加七天的签到日期
    void ResetSevenDaysModeSignInTotalDays();//重置七天的签到日期

    void SetSevenDaysModeSignIn();//设置签到
    void CollectSevenDaysModeSignPrize();//领取奖励

    int GetDaysOfCurrentMounth();//获取今月的天数
    int GetSignInTotalDay();//获取签到总天数
    void SetSignIn();//设置当天的签到
    void CheckMonthChange();//检查月份的变化
    void CollectSignPrize();//领取奖励
}
