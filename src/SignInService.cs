using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// The daily sign-in with the prizes of "SignInData": the seven-day mode (the prize of each of seven days signed,
/// starting over once all seven are taken) and the monthly mode (the prize of each day of the month). Whether today
/// is still open to sign is a daily amount of the time service; the days signed are saved in prefs.
/// </summary>
public class SignInService : ISignInService
{
	public static string SIGN_IN_IS_COMPLETE_KEY = "SIGN_IN_IS_COMPLETE_KEY";
	private const string SEVEN_DAYS_SIGN_IN_KEY = "SEVEN_DAYS_SIGN_IN_KEY";
	private const string SEVEN_DAYS_TOTAL_KEY = "SEVEN_DAYS_TOTAL_KEY";
	private const string SIGN_IN_TOTAL_KEY = "SIGN_IN_TOTAL_KEY";
	private const string SIGN_IN_MONTH_KEY = "SIGN_IN_MONTH_KEY";

	private ITimeService timeService = ServiceFactory.SharedFactory.GetTimeService ();
	private IList<SignInPrize> allSignInPrize;
	private IList<SignInPrize> sevenDaysModeSignInPrize;

	public SignInService ()
	{
		LoadSignInPrize ();
		timeService.RegisterDailyAmount (SIGN_IN_IS_COMPLETE_KEY, 1);
		timeService.RegisterDailyAmount (SEVEN_DAYS_SIGN_IN_KEY, 1);
	}

	public void LoadSignInPrize ()
	{
		Dictionary<string, List<SignInPrize>> data = JsonMapper.ToObject<Dictionary<string, List<SignInPrize>>> (((TextAsset)Resources.Load ("SignInData")).text);
		allSignInPrize = data ["month"];
		sevenDaysModeSignInPrize = data ["sevenDays"];
	}

	public IList<SignInPrize> GetAllSignInPrize ()
	{
		return allSignInPrize;
	}

	public IList<SignInPrize> GetCurrentSevenDaysModeSignPrize ()
	{
		return sevenDaysModeSignInPrize;
	}

	/// <summary>
	/// True while today's seven-day prize is still to take.
	/// </summary>
	public bool GetSevenDaysModeTodayIsSignIn ()
	{
		return timeService.GetDailyAmount (SEVEN_DAYS_SIGN_IN_KEY) > 0;
	}

	/// <summary>
	/// The days signed in this round of seven; a finished round starts over on the next day open to sign.
	/// </summary>
	public int GetSevenDaysModeSignInTotalDays ()
	{
		if (PlayerPrefs.GetInt (SEVEN_DAYS_TOTAL_KEY) >= sevenDaysModeSignInPrize.Count && GetSevenDaysModeTodayIsSignIn ()) {
			ResetSevenDaysModeSignInTotalDays ();
		}
		return PlayerPrefs.GetInt (SEVEN_DAYS_TOTAL_KEY);
	}

	public void AddSevenDaysModeSignInTotalDays ()
	{
		PlayerPrefs.SetInt (SEVEN_DAYS_TOTAL_KEY, GetSevenDaysModeSignInTotalDays () + 1, true);
	}

	public void ResetSevenDaysModeSignInTotalDays ()
	{
		PlayerPrefs.SetInt (SEVEN_DAYS_TOTAL_KEY, 0, true);
	}

	public void SetSevenDaysModeSignIn ()
	{
		AddSevenDaysModeSignInTotalDays ();
		timeService.UseDailyAmountCount (SEVEN_DAYS_SIGN_IN_KEY);
	}

	/// <summary>
	/// Gives the prize of the last day signed.
	/// </summary>
	public void CollectSevenDaysModeSignPrize ()
	{
		Collect (sevenDaysModeSignInPrize [PlayerPrefs.GetInt (SEVEN_DAYS_TOTAL_KEY) - 1]);
	}

	public int GetDaysOfCurrentMounth ()
	{
		DateTime now = UnbiasedTime.Instance.Now ();
		return DateTime.DaysInMonth (now.Year, now.Month);
	}

	public int GetSignInTotalDay ()
	{
		return PlayerPrefs.GetInt (SIGN_IN_TOTAL_KEY);
	}

	public void SetSignIn ()
	{
		PlayerPrefs.SetInt (SIGN_IN_TOTAL_KEY, GetSignInTotalDay () + 1, true);
		timeService.UseDailyAmountCount (SIGN_IN_IS_COMPLETE_KEY);
	}

	/// <summary>
	/// A new month starts the monthly count over.
	/// </summary>
	public void CheckMonthChange ()
	{
		string month = UnbiasedTime.Instance.Now ().ToString ("yyyy-MM");
		if (PlayerPrefs.GetString (SIGN_IN_MONTH_KEY) != month) {
			PlayerPrefs.SetString (SIGN_IN_MONTH_KEY, month, true);
			PlayerPrefs.SetInt (SIGN_IN_TOTAL_KEY, 0, true);
		}
	}

	public void CollectSignPrize ()
	{
		Collect (allSignInPrize [GetSignInTotalDay () - 1]);
	}

	private static void Collect (SignInPrize prize)
	{
		ServiceFactory.SharedFactory.GetRewardService ().CollectReward (prize.prizeTypeNumber, prize.count);
	}
}
