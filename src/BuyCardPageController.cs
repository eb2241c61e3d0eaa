/*
 * Shows the result of a card or pet purchase as an animated page. On the show notification,
 * BuyCardPanelShow clears any earlier page and instantiates a fresh container. It then adds title
 * and glow effects, builds one card per purchased ID and queues their grow-in animations on a
 * HOTween sequence. Two timed coroutines follow: ShowOkAndContinuButton reveals the buttons once
 * the animation has run, and delay removes the draw effect and unfreezes MyButton input after two
 * seconds. BuyCardPanelHide posts INGAME_TRANSFORM and destroys the container.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class BuyCardPageController : MonoBehaviour
{
	/// <summary>
	/// Local card slots: entries 0-4 form a two-over-three layout for multi-card draws, while
	/// entries 5 and 6 are the single-card slots for a player card and a pet card.
	/// </summary>
	private Vector3[] cardPosition;
	/// <summary>
	/// Local position of the single-draw effect; the multi-draw effect is placed at the origin
	/// instead.
	/// </summary>
	private Vector3 texiaoPosition;
	
	// buyCardPageController
	private GameObject buyCardPageController;	
	// 黑幕以上,oK以下的节点
	private Tweener buyCardPageTitleTweener;
	/// <summary>
	/// Both title tweeners run together over 0.4 s: one slides the title from y 100 down to y
	/// -124.25, the other shrinks it from scale 1.3 to 1.
	/// </summary>
	private Tweener buyCardPageTitleScaleTweener;
	private GameObject buyCardPageTitle;
	// 该页中的所有按钮
	private GameObject pirceObj;
	/// <summary>
	/// continueObj holds six alternative button children, and exactly one is activated per purchase
	/// according to the BUTTON_INDEX entry.
	/// </summary>
	private GameObject continueObj;
	private GameObject ensureObj;
	
	// Use this for initialization
	void Start ()
	{
		// Registers for the show and hide notifications and for INGAME_TRANSFORM, which
		// BuyCardPanelHide also posts.
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_BUY_CARD_PANEL_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_BUY_CARD_PANEL_HIDE);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_TRANSFORM);
		cardPosition = new Vector3[7];
		cardPosition[0] = new Vector3(-80, 132.5f, 0);	
		cardPosition[1] = new Vector3(80, 132.5f, 0);
		cardPosition[2] = new Vector3(-166, -43, 0);
		cardPosition[3] = new Vector3(0, -43, 0);
		cardPosition[4] = new Vector3(166, -43, 0);
		cardPosition[5] = new Vector3(0,-10,0);
		cardPosition[6] = new Vector3(10,-20,0);
		texiaoPosition = new Vector3(0, -60, 0);
	}
	private void InitializeData ()
	{
		// Must run after the container is instantiated and the old children detached, so that
		// child 0 is the new container.
		buyCardPageController = transform.GetChild(0).gameObject;
		// resources
		if (buyCardPageController.transform.FindChild("buyCardPageTitle") == null){
			// Each effect is only created when no child with that name exists yet, so repeated
			// calls do not duplicate it.
			buyCardPageTitle = Instantiate(Resources.Load("particles/buyCardPageTitle")) as GameObject;
			buyCardPageTitle.name = "buyCardPageTitle";
			buyCardPageTitle.transform.parent = buyCardPageController.transform;
			buyCardPageTitle.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
			buyCardPageTitle.transform.localPosition = new Vector3(2.710552f, 100, -140.0099f);
			// HOTween.To starts the tween on creation, so the title begins sliding down as soon as
			// the page is built.
			buyCardPageTitleTweener = HOTween.To (buyCardPageTitle.transform, 0.4f, new TweenParms().Prop ("localPosition", new Vector3 (2.710552f, -124.2541f, -140.0099f)).Ease (EaseType.Linear));
			buyCardPageTitleScaleTweener = HOTween.To (buyCardPageTitle.transform, 0.4f, new TweenParms().Prop ("localScale", new Vector3 (1.0f, 1.0f, 1f)).Ease (EaseType.Linear));
		}else {
			buyCardPageTitleTweener = HOTween.To (buyCardPageTitle.transform, 0.4f, new TweenParms().Prop ("localPosition", new Vector3 (2.710552f, -124.2541f, -140.0099f)).Ease (EaseType.Linear));
			buyCardPageTitleScaleTweener = HOTween.To (buyCardPageTitle.transform, 0.4f, new TweenParms().Prop ("localScale", new Vector3 (1.0f, 1.0f, 1f)).Ease (EaseType.Linear));
		}
		// liu guang
		if (buyCardPageController.transform.FindChild("buyCardPageTitleLiuGuang") == null){
			GameObject buyCardPageTitleLiuGuang = Instantiate(Resources.Load("particles/buyCardPageTitleLiuGuang")) as GameObject;
			buyCardPageTitleLiuGuang.name = "buyCardPageTitleLiuGuang";
			buyCardPageTitleLiuGuang.transform.parent = buyCardPageController.transform;
			buyCardPageTitleLiuGuang.transform.localScale = Vector3.one;
			buyCardPageTitleLiuGuang.transform.localPosition = new Vector3(2.710552f,317.4042f,-186.115f);
		}
		// 背景光
		if (buyCardPageController.transform.FindChild("chouka_bgguang") == null) {
			GameObject chouka_bgguang = Instantiate(Resources.Load("particles/chouka_bgguang")) as GameObject;
			chouka_bgguang.name = "chouka_bgguang";
			chouka_bgguang.transform.parent = buyCardPageController.transform;
			chouka_bgguang.transform.localScale = Vector3.one;
			chouka_bgguang.transform.localPosition = Vector3.zero;
		}
	}

	public void BuyCardPanelShow (Notification notif)
	{
		if (transform.childCount > 0)
		{
			for (int i = 0; i < transform.childCount; i++)
			{
				// Destroy only takes effect at the end of the frame, so childCount stays fixed
				// during this loop. DetachChildren then unparents the dying objects at once, which
				// lets GetChild(0) in InitializeData resolve to the new container.
				Destroy(transform.GetChild(i).gameObject);
			}
			transform.DetachChildren();
		}
		
		GameObject container = Instantiate(Resources.Load("PagePrefab/BuyCardPageContainer")) as GameObject;
		container.transform.parent = transform;
		container.transform.localScale = Vector3.one;
		container.transform.localPosition = Vector3.zero;
		
		// 初始化
		InitializeData ();
		// Marks this label dirty so that it redraws in the new container.
		buyCardPageController.transform.GetChild(5).transform.GetChild(2).GetComponent<UILabel>().SetDirty();
		
		// 清空
		Transform parentTransform = buyCardPageController.transform.GetChild(0);
		if (parentTransform.childCount > 0)
		{
			for (int i = 0; i < parentTransform.childCount; i++)
			{
				Destroy(parentTransform.GetChild(i).gameObject);
			}
			parentTransform.DetachChildren();
		}
		
		// 翻牌过程
		// 保存卡牌ID
		int[] cardIDArray = new int[notif.data.Count - 6];
		if ((notif.data.Count - 6) == 1){
			cardIDArray[0] = int.Parse(notif.data[MarketCardController.CARD_ID+0].ToString());
		}else {
			for (int i = 0; i < notif.data.Count - 6; i++){
				cardIDArray[i] = int.Parse(notif.data[MarketCardController.CARD_ID+i].ToString());
			}
		}
		// 流程控制
		Sequence sequence = new Sequence (new SequenceParms ());
		// 卡牌
		GameObject[] cardObjects = new GameObject[(notif.data.Count - 6)];
		// Blocks MyButton input while the draw plays; delay clears the flag after two seconds.
		MyButton.isFreeze = true;
		// buttons
		pirceObj = buyCardPageController.transform.GetChild(1).gameObject;
		continueObj = buyCardPageController.transform.GetChild(2).gameObject;
		ensureObj = buyCardPageController.transform.GetChild(3).gameObject;
		pirceObj.SetActive (false);
		continueObj.SetActive (false);
		ensureObj.SetActive (false);
		// 卡牌赠送效果
		GameObject chouKa;
		if (cardIDArray.Length <= 1) {
			chouKa = Instantiate(Resources.Load("particles/chouKa")) as GameObject;
			chouKa.name = "chouKa";
			chouKa.transform.parent = buyCardPageController.transform;
			chouKa.transform.localScale = Vector3.one;
			chouKa.transform.localPosition = texiaoPosition;
		} else {
			chouKa = Instantiate(Resources.Load("particles/choukafive")) as GameObject;
			chouKa.name = "choukafive";
			chouKa.transform.parent = buyCardPageController.transform;
			chouKa.transform.localScale = Vector3.one;
			chouKa.transform.localPosition = Vector3.zero;
		}
		// 是否从招募进入，否则隐藏价格及continueButton
		bool isFromRecruit = (bool)notif.data[MarketCardController.IS_FROM_RECRUIT];
		int leftFreeCount = int.Parse(notif.data[MarketCardController.LEFT_FREE_COUNT].ToString());

		// Each card starts at scale zero and is appended to the sequence, so the cards grow in one
		// after another.
		for (int i=0;i<cardIDArray.Length;i++){
			bool isPlayer = (bool)notif.data[MarketCardController.IS_PLAYER];
			if (isPlayer) {
				cardObjects[i] = Instantiate(Resources.Load ("UI/Player/PlayerCardBook")) as GameObject;
				cardObjects[i].GetComponent<CardBookSelfControl>().RefreshBookData (cardIDArray[i],true);
				cardObjects[i].transform.GetComponent<CardBookSelfControl>().isCanClick = false;
			}else {
				cardObjects[i] = Instantiate (Resources.Load ("UI/Pet/PetCardBook"))as GameObject;
				cardObjects[i].GetComponent<PetBookSelfControl>().RefreshBookData (cardIDArray[i]);
				cardObjects[i].transform.GetComponent<PetBookSelfControl>().isCanClick = false;
			}
			cardObjects[i].transform.parent = buyCardPageController.transform.GetChild(0);
			cardObjects[i].transform.localScale = Vector3.zero;
			// A lone card uses slot 5 or 6 instead of its index slot.
			cardObjects[i].transform.localPosition = cardPosition[i];
			if (cardIDArray.Length == 1) {
				if (isPlayer) {
					cardObjects[i].transform.localPosition = cardPosition[5];
				}else {
					cardObjects[i].transform.localPosition = cardPosition[6];
				}
			}
			if (i == 0) {
				// Tweens the name to its current value, so the first step only holds the sequence
				// for 0.35 s before the first card grows.
				sequence.Append (HOTween.To (cardObjects[i], 0.35f, new TweenParms().Prop ("name", cardObjects[i].name)));
			}
			// 翻牌流程

			if (isPlayer) {
				// The relative tween adds Vector3.one to the zero scale, so player cards end at 1
				// and pet cards at 1.3. With five cards the sequence lasts 0.35 + 5 × 0.3 = 1.85
				// s, just before the buttons appear at 2.0 s. A single card finishes at 0.65 s,
				// and its buttons wait until 1.8 s.
				sequence.Append (HOTween.To (cardObjects[i].transform, 0.3f, new TweenParms().Prop ("localScale", Vector3.one,true).Ease(EaseType.EaseInCubic)));
				if (i == (cardIDArray.Length -1)) {
					if (cardIDArray.Length > 1){
						StartCoroutine(ShowOkAndContinuButton(2.000f,isFromRecruit));
					}else if (cardIDArray.Length == 1) {
						StartCoroutine(ShowOkAndContinuButton(1.8f,isFromRecruit));
					}
				}
			}else {
				sequence.Append (HOTween.To (cardObjects[i].transform, 0.3f, new TweenParms().Prop ("localScale", new Vector3(1.3f,1.3f,1.3f),true).Ease(EaseType.EaseInCubic)));
				if (i == (cardIDArray.Length -1)) {
					StartCoroutine(ShowOkAndContinuButton(1.8f,isFromRecruit));
				}
			}
		}
		// 然后处理按钮的显示
		ensureObj.transform.GetComponent<MyButton>().target = gameObject;
		// 显示pirce与continue, 设置"再来一张"按钮
		if (isFromRecruit) {
			ensureObj.transform.localPosition = new Vector3(132.4799f, -296.852f, -20);
			// Hides all six button variants before activating the one named by BUTTON_INDEX.
			// Variants 0-3 target the card market object and the rest target the pet market
			// object, both found by name.
			for (int i=0; i<6; i++) {
				buyCardPageController.transform.GetChild(2).GetChild(i).gameObject.SetActive(false);
			}
			int okButtonType = int.Parse(notif.data[MarketCardController.BUTTON_INDEX].ToString());
			buyCardPageController.transform.GetChild(2).GetChild(okButtonType).gameObject.SetActive(true);
			if (okButtonType <= 3){
				buyCardPageController.transform.GetChild(2).GetChild(okButtonType).GetComponent<MyButton>().target = GameObject.Find("4-CardMarket");
			}else {
				buyCardPageController.transform.GetChild(2).GetChild(okButtonType).GetComponent<MyButton>().target = GameObject.Find("5-PetMarket");
			}
			// 如果免费次数>0
			if (leftFreeCount > 0) {
				pirceObj.transform.GetChild(0).GetComponent<UILabel>().text = "免费";
				buyCardPageController.transform.GetChild(2).GetChild(okButtonType).GetChild(1).gameObject.SetActive(true);
				buyCardPageController.transform.GetChild(2).GetChild(okButtonType).GetChild(1).GetChild(0).GetComponent<UILabel>().text = leftFreeCount.ToString();
			}else{
				pirceObj.transform.GetChild(0).GetComponent<UILabel>().text = notif.data[MarketCardController.COST_VALUE].ToString();
			}
			// 购买单位
			if (!(bool)notif.data[MarketCardController.IS_COIN]) {
				buyCardPageController.transform.GetChild(1).GetChild(1).GetComponent<UISprite>().spriteName = "baoshi";
			} else {
				buyCardPageController.transform.GetChild(1).GetChild(1).GetComponent<UISprite>().spriteName = "jinbi";
			}
		}else {
			// The buttons were already hidden above; only the OK button is moved, and it is shown
			// later by the coroutine.
			pirceObj.SetActive(false);
			continueObj.SetActive(false);
			ensureObj.transform.localPosition = new Vector3(37.27428f,-296.852f,-1);				
		}
		//播放音效
		if(cardIDArray.Length <=1)
		{
			UIAudioController.sharedUIAudio().buyCardOrPetOnceAudio.Play();
		}else
		{
			UIAudioController.sharedUIAudio().buyCardFiveTimesAudio.Play();
		}

		sequence.Play();

		StartCoroutine(delay ());
	}

	private IEnumerator delay ()
	{
		// Two seconds covers the longest card sequence (1.85 s for five cards). The delay then
		// removes whichever draw effect was created and re-enables input.
		yield return new WaitForSeconds(2F);

		if (buyCardPageController.transform.FindChild("chouKa") != null) {
			Destroy(buyCardPageController.transform.FindChild("chouKa").gameObject);
		}
		if (buyCardPageController.transform.FindChild("choukafive") != null) {
			Destroy(buyCardPageController.transform.FindChild("choukafive").gameObject);
		}
		MyButton.isFreeze = false;
	}
	public void BuyCardPanelHide ()
	{
		// notificationCenter
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.INGAME_TRANSFORM);
		if (transform.childCount > 0)
		{
			Destroy(transform.GetChild(0).gameObject);
		}
	}

	/// <summary>
	/// Restores the title to the start pose used by its slide-in tween.
	/// </summary>
	private void ResetTransform() {
		if (buyCardPageTitle != null) {
			buyCardPageTitle.transform.localPosition = new Vector3(2.710552f, 100, -140.0099f);
			buyCardPageTitle.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
		}
	}
	/// <summary>
	/// Waits for the card animation, optionally posts a general pop-up when
	/// MarketPetController.PET_TYPE is set, and shows the buttons 0.1 s later. Price and continue
	/// are shown only for recruit purchases, while the OK button is always shown.
	/// </summary>
	private IEnumerator ShowOkAndContinuButton (float time,bool isFromRecruit)
	{
		yield return new WaitForSeconds(time);
		if (MarketPetController.PET_TYPE)
		{
			Hashtable data = new Hashtable();
			data.Add(ConmonPop.GENERAL_MESSAGE_KEY, "您已拥有此角色\n角色等级提升1级"); 
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_GENERAL_POP, data);           
		}
		yield return new WaitForSeconds (0.1f);
		if (isFromRecruit) {
			continueObj.SetActive (true);
			pirceObj.SetActive(true);
		} else {
			pirceObj.SetActive(false);
			continueObj.SetActive(false);
		}
		ensureObj.SetActive (true);
	}
}
