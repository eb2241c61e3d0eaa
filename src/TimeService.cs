using System.Collections.Generic;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// Counts by the day of the clock (UnbiasedTime): a daily amount is registered with how many times it may be used a
/// day; its uses are saved in prefs with the day they were made on, so the next day it is whole again.
/// </summary>
public class TimeService : ITimeService
{
	private Dictionary<string, int> dailyAmounts = new Dictionary<string, int> ();

	private static string Today ()
	{
		return UnbiasedTime.Instance.Now ().ToString ("yyyy-MM-dd");
	}

	private int UsedToday (string key)
	{
		return PlayerPrefs.GetString (key + "_DAY") == Today () ? PlayerPrefs.GetInt (key + "_USED") : 0;
	}

	public void RegisterDailyAmount (string key, int count)
	{
		dailyAmounts [key] = count;
	}

	public void UseDailyAmountCount (string key)
	{
		int used = UsedToday (key) + 1;
		PlayerPrefs.SetString (key + "_DAY", Today (), true);
		PlayerPrefs.SetInt (key + "_USED", used, true);
	}

	public int GetDailyAmount (string key)
	{
		return dailyAmounts [key] - UsedToday (key);
	}

	public void UnregisterDailyAmount (string key)
	{
		dailyAmounts.Remove (key);
	}

	public void RegisterCountDown (string key, int duration, int offsetSeconds = 0) { throw new System.NotSupportedException (); }
	public void RegisterTotalAmount (string key, int count) { throw new System.NotSupportedException (); }
	public void UseTotalAmountCount (string key) { throw new System.NotSupportedException (); }
	public void UnregisterCountDown (string key) { throw new System.NotSupportedException (); }
	public void UnregisterTotalAmount (string key) { throw new System.NotSupportedException (); }
	public void ResetCountDown (string key) { throw new System.NotSupportedException (); }
	public void RegisterDailyAmountOffSet (string key, int count, int offSetTime) { throw new System.NotSupportedException (); }
	public void UseDailyAmountCountOffSet (string key) { throw new System.NotSupportedException (); }
	public int GetCountDownAmount (string key) { throw new System.NotSupportedException (); }
	public int GetCountDownRemainedDuration (string key) { throw new System.NotSupportedException (); }
	public int GetDailyAmountOffSet (string key) { throw new System.NotSupportedException (); }
	public int GetTotalAmount (string key) { throw new System.NotSupportedException (); }
}
