/*
 * Shows a reward panel for event prizes and force gifts, reusing one panel (child 0) whose
 * children hold the title, three prize slots and a description label. Event prizes are queued in a
 * static list: GetRewardPanelShow appends one and draws it only if it is the sole entry, and
 * ActualClosePanel removes the head and draws the next or hides the panel. Force gifts are drawn
 * straight into the slots without entering the list. Closing through GetRewardPanelHide freezes
 * MyButton, plays an effect on the slots and calls ActualClosePanel 0.9 s later.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using System.Collections.Generic;

public class EventPrizeRewardPageController : MonoBehaviour {
	private GameObject eventPrizePanelController;
	private LinkedList<EventRankPrizeTeam> eventRankPrizeTeam = new LinkedList<EventRankPrizeTeam>();
	private static int eventId;
	private static bool IsRankPrize;
	private static bool IsNeedCheckMilestonePrize;
	private static bool IsForceGift;

	public static string GIVE_MILESTONE_PRIZE_IS_HOME_PAGE = "GIVE_MILESTONE_PRIZE_IS_HOME_PAGE";

	/// <summary>
	/// Data keys for force gifts; the counts may be boxed ints or numeric strings, since they are
	/// parsed from ToString.
	/// </summary>
	public static string FORCE_GIFT_TYPE_0 = "FORCE_GIFT_TYPE_0";
	public static string FORCE_GIFT_TYPE_0_COUNT = "FORCE_GIFT_TYPE_0_COUNT";
	public static string FORCE_GIFT_TYPE_1 = "FORCE_GIFT_TYPE_1";
	public static string FORCE_GIFT_TYPE_1_COUNT = "FORCE_GIFT_TYPE_1_COUNT";

	/// <summary>
	/// If a queued prize is on screen, its slots are overwritten while its entry stays at the head
	/// of prizeLineList.
	/// </summary>
	public void GetRewardPanelShowForceGiftDouble(Notification notif){
		// Force-gift panels hide the description and are not queued. Closing one with no entry
		// queued hides the panel.
		eventPrizePanelController.transform.GetChild(4).gameObject.SetActive(false);
		eventPrizePanelController.transform.GetChild(0).GetComponent<UILabel>().text = "奖励";
		eventPrizePanelController.SetActive(true);

		string prizeType0 = notif.data[FORCE_GIFT_TYPE_0].ToString();
		string prizeType1 = notif.data[FORCE_GIFT_TYPE_1].ToString();
		// A count that is not an integer string throws FormatException here, after the panel has
		// already been made active.
		int prizeType0Count = int.Parse(notif.data[FORCE_GIFT_TYPE_0_COUNT].ToString());
		int prizeType1Count = int.Parse(notif.data[FORCE_GIFT_TYPE_1_COUNT].ToString());

		GameObject prize0 = eventPrizePanelController.transform.GetChild(1).gameObject;
		GameObject prize1 = eventPrizePanelController.transform.GetChild(2).gameObject;
		GameObject prize2 = eventPrizePanelController.transform.GetChild(3).gameObject;

		RewardController.RefreshDoublePrize(prize0, prize1, prize2, prizeType0, prizeType0Count,
		                                                                             prizeType1, prizeType1Count);
	}

	/// <summary>
	/// Single-gift form of the above: only FORCE_GIFT_TYPE_0 and its count are read, and
	/// RefreshSinglePrize still receives all three slots.
	/// </summary>
	public void GetRewardPanelShowForceGiftSingle(Notification notif){
		eventPrizePanelController.transform.GetChild(4).gameObject.SetActive(false);
		eventPrizePanelController.transform.GetChild(0).GetComponent<UILabel>().text = "奖励";
		eventPrizePanelController.SetActive(true);
		
		string prizeType = notif.data[FORCE_GIFT_TYPE_0].ToString();
		int prizeCount = int.Parse(notif.data[FORCE_GIFT_TYPE_0_COUNT].ToString());

		GameObject prize0 = eventPrizePanelController.transform.GetChild(1).gameObject;
		GameObject prize1 = eventPrizePanelController.transform.GetChild(2).gameObject;
		GameObject prize2 = eventPrizePanelController.transform.GetChild(3).gameObject;
		
		RewardController.RefreshSinglePrize(prize0, prize1, prize2, prizeType, prizeCount);
	}

	/// <summary>
	/// Keys GetRewardPanelShow reads; unlike the force-gift counts these values are cast directly,
	/// so counts must be boxed ints and flags boxed bools.
	/// </summary>
	public static string PRIZE_LINE_IS_SINGLE_KEY = "PRIZE_LINE_IS_SINGLE_KEY";
	public static string PRIZE_LINE_DESC_KEY = "PRIZE_LINE_DESC_KEY";
	public static string PRIZE_LINE_PRIZE_TYPE0_KEY = "PRIZE_LINE_PRIZE_TYPE0_KEY";
	public static string PRIZE_LINE_PRIZE_TYPE0_COUNT_KEY = "PRIZE_LINE_PRIZE_TYPE0_COUNT_KEY";
	public static string PRIZE_LINE_PRIZE_TYPE1_KEY = "PRIZE_LINE_PRIZE_TYPE1_KEY";
	public static string PRIZE_LINE_PRIZE_TYPE1_COUNT_KEY = "PRIZE_LINE_PRIZE_TYPE1_COUNT_KEY";
	public static string PRIZE_LINE_PRIZE_TYPE2_KEY = "PRIZE_LINE_PRIZE_TYPE2_KEY";
	public static string PRIZE_LINE_PRIZE_TYPE2_COUNT_KEY = "PRIZE_LINE_PRIZE_TYPE2_COUNT_KEY";
	public static string PRIZE_LINE_PRIZE_IS_NEED_RECALL_KEY = "PRIZE_LINE_PRIZE_IS_NEED_RECALL_KEY";
	public static string PRIZE_LINE_PRIZE_DELEGATE_KEY = "PRIZE_LINE_PRIZE_DELEGATE_KEY";
	public static string PRIZE_LINE_PRIZE_EVENT_ID_KEY = "PRIZE_LINE_PRIZE_EVENT_ID_KEY";

	/// <summary>
	/// Static, so every instance shares one queue; its head is the entry on screen.
	/// </summary>
	private static LinkedList<PrizeLineMember> prizeLineList = new LinkedList<PrizeLineMember>();
	public static int GetMessageCount (){
		return prizeLineList.Count;
	}

	/// <summary>
	/// The jianglitanchuang effect is added only when no child of that name exists, so a panel that
	/// already has one is not given a second.
	/// </summary>
	void Awake(){
		//给具体的奖励通知
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_GET_REWARD_PANEL_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_GET_REWARD_PANEL_SHOW_FORCE_GIFT_DOUBLE);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_GET_REWARD_PANEL_SHOW_FORCE_GIFT_SINGLE);
		
		eventPrizePanelController = transform.GetChild(0).gameObject;
		GameObject tempFx;
		if(transform.GetChild(0).FindChild("jianglitanchuang")==null){
			tempFx = (GameObject)Instantiate(Resources.Load("particles/jianglitanchuang"));
			tempFx.name = "jianglitanchuang";
			tempFx.transform.parent = transform.GetChild(0).transform;
			tempFx.transform.localScale = Vector3.one;
			tempFx.transform.localPosition = new Vector3(0.0f,150.6632f,12.49335f);
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// All three type and count pairs are read, so each must be present even for a single prize;
	/// the delegate and event id are read only when needRecall is set. A second call while an entry
	/// is showing only queues, since Count == 1 holds just for the entry that found the list empty.
	/// </summary>
	public void GetRewardPanelShow(Notification notif){
		eventPrizePanelController.transform.GetChild(4).gameObject.SetActive(true);
		eventPrizePanelController.transform.GetChild(0).GetComponent<UILabel>().text = "赛事奖励";
		eventPrizePanelController.SetActive(true);
		UIAudioController.sharedUIAudio().prizePanelAudio.Play();

		PrizeLineMember prizeMember = new PrizeLineMember();
		prizeMember.isSinglePrize = (bool)notif.data[PRIZE_LINE_IS_SINGLE_KEY];
		prizeMember.prizeDesc = notif.data[PRIZE_LINE_DESC_KEY].ToString();
		prizeMember.prizeType0 = notif.data[PRIZE_LINE_PRIZE_TYPE0_KEY].ToString();
		prizeMember.prizeType0Count = (int)notif.data[PRIZE_LINE_PRIZE_TYPE0_COUNT_KEY];
		prizeMember.prizeType1 = notif.data[PRIZE_LINE_PRIZE_TYPE1_KEY].ToString();
		prizeMember.prizeType1Count = (int)notif.data[PRIZE_LINE_PRIZE_TYPE1_COUNT_KEY];
		prizeMember.prizeType2 = notif.data[PRIZE_LINE_PRIZE_TYPE2_KEY].ToString();
		prizeMember.prizeType2Count = (int)notif.data[PRIZE_LINE_PRIZE_TYPE2_COUNT_KEY];
		prizeMember.needRecall = (bool)notif.data[PRIZE_LINE_PRIZE_IS_NEED_RECALL_KEY];
		if(prizeMember.needRecall){
			prizeMember.onRetryMileStonePrize = (OnRetryMileStonePrize)notif.data[PRIZE_LINE_PRIZE_DELEGATE_KEY];
			prizeMember.eventId = (int)notif.data[PRIZE_LINE_PRIZE_EVENT_ID_KEY];
		}

		prizeLineList.AddLast(prizeMember);

		if(prizeLineList.Count == 1){
			RefreshPrizeListMember(prizeLineList.First.Value);
		}
	}

	/// <summary>
	/// A single prize passes only type 0 and its count; otherwise all three pairs go to
	/// RefreshThreePrize.
	/// </summary>
	private void RefreshPrizeListMember(PrizeLineMember currentMember){
		eventPrizePanelController.transform.GetChild(4).GetComponent<UILabel>().text = currentMember.prizeDesc;
		GameObject prize0 = eventPrizePanelController.transform.GetChild(1).gameObject;
		GameObject prize1 = eventPrizePanelController.transform.GetChild(2).gameObject;
		GameObject prize2 = eventPrizePanelController.transform.GetChild(3).gameObject;
		if(currentMember.isSinglePrize){
			RewardController.RefreshSinglePrize(prize0, prize1, prize2, currentMember.prizeType0, currentMember.prizeType0Count);
		}else{
			RewardController.RefreshThreePrize(prize0, prize1, prize2, currentMember.prizeType0, currentMember.prizeType0Count,
				                                                                    currentMember.prizeType1, currentMember.prizeType1Count,
				                                                                    currentMember.prizeType2, currentMember.prizeType2Count);
		}
	}

	//领奖面板关闭
	public void GetRewardPanelHide(){
		MyButton.isFreeze = true;

		StartCoroutine(CloseTexiao());
	}

	//关闭特效
	private void ShowGetRewardTexiao(GameObject prize){
		GameObject texiaoObj = ObjectPool.DefaultObjectPool.GetObjectFromPool ("particles/saishijiangli", null, null);
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay (texiaoObj, 0.8f);
		texiaoObj.transform.parent = prize.transform;
		texiaoObj.transform.localScale = Vector3.one;
		texiaoObj.transform.localPosition = new Vector3 (0.0f, 0.0f, -1200.0f);
	}	

	//关闭特效
	IEnumerator CloseTexiao(){
		GameObject prize0 = eventPrizePanelController.transform.GetChild(1).gameObject;
		GameObject prize1 = eventPrizePanelController.transform.GetChild(2).gameObject;
		GameObject prize2 = eventPrizePanelController.transform.GetChild(3).gameObject;
		
		ShowGetRewardTexiao(prize0);
		// A single prize fills only slot 0, so only that slot gets the effect. A force gift is not queued: its
		// effects go on every slot, where the hidden ones do not show.
		if(prizeLineList.Count == 0 || !prizeLineList.First.Value.isSinglePrize){
			ShowGetRewardTexiao(prize1);
			ShowGetRewardTexiao(prize2);
		}
		//等待特效播放完
		yield return new WaitForSeconds(0.9f);

		ActualClosePanel();
	}

	//实际的结束
	public void ActualClosePanel(){
		if(prizeLineList.Count > 0 && prizeLineList.First.Value.needRecall){
			// The callback runs while its entry is still the head. This path shows the next entry
			// that waits (one the callback queued too), but posts no finish notification.
			prizeLineList.First.Value.onRetryMileStonePrize(prizeLineList.First.Value.eventId);	//回调检查是否领取成功或继续
			prizeLineList.RemoveFirst();
			if(prizeLineList.Count == 0){
				eventPrizePanelController.SetActive(false);
			}else{
				RefreshPrizeListMember(prizeLineList.First.Value);
			}
			return;
		}

		// A force gift is not queued, so it has no entry to remove.
		if(prizeLineList.Count > 0){
			prizeLineList.RemoveFirst();
		}
		if(prizeLineList.Count == 0){
			eventPrizePanelController.SetActive(false);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_HOME_CHECK_ALL_POPUP_FINISH); 
		}else{
			RefreshPrizeListMember(prizeLineList.First.Value);
		}

		// Reached only on the non-recall path; the recall path returns before this line.
		MyButton.isFreeze = false;
	}
}
