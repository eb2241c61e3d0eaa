using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The badge challenge's two balls. A ball that is spent charges again in ten minutes, one after the other; the
/// count of full balls is the player's, the time the charging ball began is saved beside it. A new badge task
/// starts with both balls full.
/// </summary>
public class ChallangeBallService : IChallangeBallService
{
	private const int BALL_COUNT = 2;
	private const float CHARGE_SECONDS = 600f;

	/// <summary>
	/// The balls as they stand now (1 for a full ball, the charge of the one charging, 0 for the rest); balls that
	/// finished charging since the last look are added to the player's count.
	/// </summary>
	public IList<ChallangeBall> GetChallangeBalls(int id, bool isNewTask)
	{
		IUserInfoService userInfoService = ServiceFactory.SharedFactory.GetUserInfoService();
		DateTime now = UnbiasedTime.Instance.Now();
		if (isNewTask)
		{
			userInfoService.SetChallangeBallCount(BALL_COUNT);
		}
		string last = userInfoService.GetLastChallangeBallCoolDown();
		DateTime start = last.Length > 0 && userInfoService.GetChallangeBallCount() < BALL_COUNT ? new DateTime(long.Parse(last)) : now;
		int charged = Mathf.Min((int)((now - start).TotalSeconds / CHARGE_SECONDS), Mathf.Max(0, BALL_COUNT - userInfoService.GetChallangeBallCount()));
		userInfoService.AddChallengeBallCount(charged);
		start = userInfoService.GetChallangeBallCount() < BALL_COUNT ? start.AddSeconds(charged * CHARGE_SECONDS) : now;
		userInfoService.SetLastChallangeBallCoolDown(start.Ticks.ToString());
		IList<ChallangeBall> balls = new List<ChallangeBall>();
		for (int i = 0; i < BALL_COUNT; i++)
		{
			ChallangeBall ball = new ChallangeBall();
			int count = userInfoService.GetChallangeBallCount();
			ball.percentage = i < count ? 1f : i == count ? (float)((now - start).TotalSeconds / CHARGE_SECONDS) : 0f;
			balls.Add(ball);
		}
		return balls;
	}
}
