/*
 * A button component for the badge challenge. It starts a challenge when the player has a
 * challenge ball; otherwise, or when used as the buy button, it offers one ball for 100 diamonds.
 * The confirm popup calls EnsureClicle, which spends local diamonds. The diamond payment
 * notifications go to ChallageBallDiamondPaySuccess and ChallageBallDiamondPayFail. The two static
 * flags are shared by all instances and record which flow opened the popup, and the parent's name
 * identifies which button this instance belongs to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoToChallange : MonoBehaviour
{
	/// <summary>
	/// Set by StartChallange: the challenge should start after the purchase.
	/// </summary>
	private static bool isGotoBuy = false;
	/// <summary>
	/// Set by BuyChallageBall: a purchase only, with no challenge afterwards.
	/// </summary>
	private static bool isBallBuy;
	private string nameButton = string.Empty;
	private void Awake()
	{
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_CHALLANGE_BALL_DIAMINDE_PAY_SUCCESS);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_CHALLANGE_BALL_DIAMINDE_PAY_FAIL);
		// Read once here, and compared with "2-GoToChallange" and "4-GoToBuyStami" when a payment
		// succeeds.
		nameButton = transform.parent.gameObject.name;
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//开始进入挑战任务
	private void StartChallange()
	{
		int challangeBall = UserInfoService.SharedUserInfoService.GetChallangeBallCount();
		if (challangeBall >= 1)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_START_CHALLANGE);
		}
		else
		{
			ConmonPop._Instance.GeneralPopHaveEnsure("是否花费[fe6f78]100钻石[-]补充一个能量球", EnsureClicle);
			isGotoBuy = true;
			isBallBuy = false;
		}
	}
	//补充挑战球
	private void BuyChallageBall()
	{
		ConmonPop._Instance.GeneralPopHaveEnsure("是否花费[fe6f78]100钻石[-]补充一个能量球", EnsureClicle);
		isGotoBuy = false;
		isBallBuy = true;
	}
	//勋章玩法，购买挑战球
	public void EnsureClicle()
	{
		Debug.Log("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
		// With 100 diamonds or more, they are deducted locally and one ball is added. The purchase
		// is logged with the current active badge task id, and the challenge starts if the popup
		// came from the start flow.
		if (UserInfoService.SharedUserInfoService.GetDiamondCount() >= 100)
		{
			Debug.Log("ininini maitiaozhan22222222211122222");
			UserInfoService.SharedUserInfoService.AddLocalDiamondCount(-100);
			UserInfoService.SharedUserInfoService.AddChallengeBallCount(1);
			int currentBadgeActiveTaskId = ServiceFactory.SharedFactory.GetBadgeService().GetCurrentBadgeActiveTaskId();
			IDictionary<string, string> articleParams = new Dictionary<string, string>();
			articleParams.Add("BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL_BADGE_TASK_ID",currentBadgeActiveTaskId.ToString());
			FlurryAgent.logEvent ("BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL", articleParams, false);
			// The buy button hides itself once a ball has been bought.
			if (transform.parent.name == "4-GoToBuyStami")
			{
				gameObject.SetActive(false);
			}
			if (isGotoBuy)
			{
				NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_START_CHALLANGE);
			}
		}
		else
		{
			Debug.Log("ininini xxxxxxxx111111111111111111");
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_DIAMOND_SHORTAGE);
		}
	}
	
	public void ChallageBallDiamondPaySuccess()
	{
		MyButton.isFreeze = false;
		// Every instance registers for this notification. Only the button whose name matches the
		// flag that opened the popup adds the ball, so one payment credits exactly one ball.
		if ((isGotoBuy && nameButton == "2-GoToChallange") || 
			(isBallBuy && nameButton == "4-GoToBuyStami"))
		{
			UserInfoService.SharedUserInfoService.AddChallengeBallCount(1);
			int currentBadgeActiveTaskId = ServiceFactory.SharedFactory.GetBadgeService().GetCurrentBadgeActiveTaskId();
			IDictionary<string, string> articleParams = new Dictionary<string, string>();
			articleParams.Add("BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL_BADGE_TASK_ID",currentBadgeActiveTaskId.ToString());
			FlurryAgent.logEvent ("BADGE_FLURRY_AGENT_BUY_CHALLENGE_BALL", articleParams, false);
		}
		else
		{
			return;
		}
		
		if (transform.parent.name == "4-GoToBuyStami")
		{
			gameObject.SetActive(false);
		}
		if (isGotoBuy)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_START_CHALLANGE);
		}
	}
	
	public void ChallageBallDiamondPayFail()
	{
		ConmonPop.passShowSimpleMessage(this, transform.position,"支付失败",false);
	}
}
