/*
 * Drives the tail (skin) selection page: Start picks which tail is focused, and showing the page
 * instantiates the page prefab, fills its scroll grid with one slot per tail plus empty
 * placeholders, refreshes the detail panel and scrolls to the equipped tail. Everything is found
 * by fixed child indices under child 0, so CreateTail must run before RefreshUI, which reads
 * tailScrollGrid. currentTailId is the shared state: ShowTail changes it, and Buy, Upgrade and Use
 * all act on it. Each purchase, upgrade or equip updates the tail service, logs an analytics event
 * and calls RefreshUI again to redraw the same prefab objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TailPageActiveController : MonoBehaviour
{
	/// <summary>
	/// Effect object owned by the scene; it is switched on while the page is shown and off when it
	/// is hidden.
	/// </summary>
	public GameObject tailParticle;
	private ITailService tailService;
	private IGameDataService gameDataService;
	private GameObject tailScroll;
	private GameObject tailScrollGrid;
	private UIPanel tailUiPanel;
	/// <summary>
	/// Local position of the first grid slot. Later slots are offset from it by tailIntervalX per
	/// column and tailIntervalY per row.
	/// </summary>
	private Vector3 initialPosition = new Vector3(260, 220, 0);
	private float tailIntervalX = 95f;
	private float tailIntervalY = 100f;
	/// <summary>
	/// These four positions place the equip button and the equipped marker. RefreshUI uses the
	/// max-level pair when the upgrade button is hidden and the common pair otherwise.
	/// </summary>
	private Vector3 maxLevelEquipButton = new Vector3(-191.5638f, -216.0681f, 0f);
	private Vector3 commonEquipButton = new Vector3(-277.2006f, -232, 0);
	private Vector3 maxLevelEquiped = new Vector3(-109.4049f, -198.6992f, 0);
	private Vector3 commonEquiped = new Vector3(-198.4591f, -214.3f, 0);
	/// <summary>
	/// Id of the tail shown in the detail panel. It is not always the equipped tail.
	/// </summary>
	private int currentTailId = -1;
	private bool flame1 = true;
	
	void Start ()
	{
		// Registers for the tail page's show and hide navigation notifications, and below for the
		// diamond buy and upgrade result notifications.
		NotificationCenter.DefaultCenter.AddObserver(this, NavigationController.UI_NAVIGATION_SHOW + NavigationStep.TAIL_PAGE.ToString());
		NotificationCenter.DefaultCenter.AddObserver(this, NavigationController.UI_NAVIGATION_HIDE + NavigationStep.TAIL_PAGE.ToString());
		this.gameDataService = ServiceFactory.SharedFactory.GetGameDataService();
		this.tailService = ServiceFactory.SharedFactory.GetTailService();
		// The focused tail starts as the equipped one. With none equipped, it falls back to the
		// first tail in the service list, so that list is expected to hold at least one tail.
		if (tailService.GetUsedTail() != null) {
			currentTailId = tailService.GetUsedTail().id;	
		} else {
			currentTailId = tailService.GetAllTails()[0].id;
		}
		
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_TAIL_DIAMONDE_BUY_SUCCESS);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_TAIL_DIAMONDE_BUY_FAIL);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_TAIL_DIAMONDE_UPGRADE_SUCCESS);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_TAIL_DIAMONDE_UPGRADE_FAIL);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void UiNavigationShowTAIL_PAGE ()
	{
		// Destroy only takes effect at the end of the frame, so the old children are detached too.
		// That way the new container becomes child 0 at once, which ScrollList, CreateTail and
		// RefreshUI all rely on.
		if (this.transform.childCount > 0) {
			for (int i = 0; i < this.transform.childCount; i++) {
				Destroy (this.transform.GetChild (i).gameObject);
			}
			this.transform.DetachChildren();
		}
		GameObject go = Instantiate (Resources.Load ("PagePrefab/TailPageContainer")) as GameObject;
		go.transform.parent = this.transform;
		go.transform.localScale = Vector3.one;	
		go.transform.localPosition = Vector3.zero;
		
		tailParticle.SetActive(true);
		
		// Order matters: CreateTail builds the grid and sets tailScrollGrid, RefreshUI reads both,
		// and ScrollList then positions the scroll view.
		CreateTail ();
		RefreshUI ();
		ScrollList();
	}

	/// <summary>
	/// Scrolls the list so the equipped tail is visible. The first 12 slots (six rows of two) fit
	/// without scrolling, so only an index above 11 moves the view.
	/// </summary>
	private void ScrollList()
	{
		tailScroll = this.transform.GetChild(0).GetChild(1).gameObject;
		tailUiPanel = tailScroll.GetComponent<UIPanel>();
		
		IList<Tail> tails = this.tailService.GetAllTails();
		
		int index = 0;
		// With no equipped tail, tailId stays 0 and index stays 0 unless a tail has id 0, so the
		// list is not scrolled.
		int tailId = 0;
		if(tailService.GetUsedTail()!=null)
		{
			tailId = tailService.GetUsedTail().id;
			
		}
		for(int i=0; i<tails.Count; i++)
		{
			
			if(tails[i].id == tailId)
			{
				index = i;	
			}
		}
		// Example: index 14 becomes 2, giving pairs 2 and distanceY 100*2-20 = 180. Index 12
		// becomes 0, giving pairs 1 and distanceY 80.
		if(index>(6*2-1))
		{
			index = index - 6*2;
			int pairs = index/2 + 1;
			float distanceY = tailIntervalY * pairs - 20f;
			// The panel moves up while its clip offset moves down by the same amount. This keeps
			// NGUI's clip region over the content and scrolls the view by distanceY.
			tailScroll.transform.localPosition = tailScroll.transform.localPosition + new Vector3(0, distanceY, 0);
			tailUiPanel.clipOffset = tailUiPanel.clipOffset + new Vector2(0, -distanceY);
		}

	}
	
	public void UiNavigationHideTAIL_PAGE ()
	{
		Destroy (this.transform.GetChild (0).gameObject);
		
		
		tailParticle.SetActive(false);
	}
	
	/// <summary>
	/// Rebuilds the slot grid: one clickable slot per tail, named by tail id, then inert
	/// placeholders up to 12 slots so the first six rows are always filled.
	/// </summary>
	private void CreateTail ()
	{
		IList<Tail> tails = tailService.GetAllTails ();
		
		tailScrollGrid = this.transform.GetChild(0).GetChild (1).GetChild (0).gameObject;
		// Old slots are detached as well as destroyed, so the new slots take child indices 0..n-1
		// in the order of the service list. RefreshUI depends on that order.
		if(tailScrollGrid.transform.childCount>0)
		{
			for(int i=0; i<tailScrollGrid.transform.childCount; i++)
			{
				Destroy(tailScrollGrid.transform.GetChild(i).gameObject);
			}
			tailScrollGrid.transform.DetachChildren();
		}
		for (int i = 0; i < tails.Count; i++) {
			GameObject tailContainer = Instantiate (Resources.Load ("UI/Tail/TailContainer")) as GameObject;
			tailContainer.name = tails [i].id.ToString ();
			tailContainer.transform.parent = tailScrollGrid.transform;
			// Two columns: i % 2 picks the column and i / 2 the row. For i = 3 this gives x = 260
			// + 95 = 355 and y = 220 - 100 = 120.
			tailContainer.transform.localPosition = new Vector3 (initialPosition.x + i % 2 * tailIntervalX, initialPosition.y - (i / 2) * tailIntervalY, initialPosition.z);
			tailContainer.transform.localScale = Vector3.one;
			UISprite icon = tailContainer.transform.GetChild (1).GetComponent<UISprite> ();
			icon.spriteName = tails [i].image;
		}
		
		
		
		// Placeholders are added only when there are fewer than 12 tails. Their button scripts are
		// removed so they cannot be clicked, and their child states show an empty slot.
		for (int i = tails.Count; i < 12; i++) {
			GameObject tailContainer = Instantiate (Resources.Load ("UI/Tail/TailContainer")) as GameObject;
			tailContainer.name = i.ToString ();
			tailContainer.transform.parent = tailScrollGrid.transform;
			tailContainer.transform.localPosition = new Vector3 (initialPosition.x + i % 2 * tailIntervalX, initialPosition.y - (i / 2) * tailIntervalY, initialPosition.z);
			tailContainer.transform.localScale = Vector3.one;
			Destroy (tailContainer.transform.GetComponent<MyButton> ());
			Destroy (tailContainer.transform.GetComponent<TailContainerButton> ());
			
			tailContainer.transform.GetChild (0).GetChild (0).gameObject.SetActive (false);
			tailContainer.transform.GetChild (0).GetChild (1).gameObject.SetActive (false);
			tailContainer.transform.GetChild (0).GetChild (2).gameObject.SetActive (true);
			
			tailContainer.transform.GetChild (1).gameObject.SetActive (false);
			
			tailContainer.transform.GetChild (3).gameObject.SetActive (false);
			tailContainer.transform.GetChild (4).gameObject.SetActive (false);
			tailContainer.transform.GetChild (5).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Redraws the detail panel for currentTailId and the state of each grid slot. It is called
	/// again after every selection, purchase, upgrade or equip on the same objects, so each
	/// element's active state and position is reset here and then overridden per case.
	/// </summary>
	private void RefreshUI ()
	{
		GameObject myUI = this.transform.GetChild (0).gameObject;
		Tail tail = tailService.GetTail (currentTailId);
		Tail usedTail = tailService.GetUsedTail ();
		
		UILabel nameLabel = myUI.transform.GetChild (0).GetChild (1).GetChild (0).GetComponent<UILabel> ();
		nameLabel.text = tail.name;
		UILabel desLabel = myUI.transform.GetChild (0).GetChild (0).GetComponent<UILabel> ();
		desLabel.text = tail.desc;
		UILabel currentLevelLabel = myUI.transform.GetChild (0).GetChild (6).GetComponent<UILabel> ();
		currentLevelLabel.text = tail.level.ToString ();
		UILabel topLevelLabel = myUI.transform.GetChild (0).GetChild (7).GetComponent<UILabel> ();
		topLevelLabel.text = "/" + tail.topLevel.ToString ();
		
		
		//Buy + Upgrade
		GameObject upgradeButton = myUI.transform.GetChild (0).GetChild (3).gameObject;
		upgradeButton.SetActive (true);
		GameObject buyButton = myUI.transform.GetChild (0).GetChild (4).gameObject;
		buyButton.SetActive (true);
		GameObject equipButton = myUI.transform.GetChild (0).GetChild (5).gameObject;
		GameObject equiped = myUI.transform.GetChild (0).GetChild (2).gameObject;
		equipButton.SetActive (true);
		equiped.SetActive (true);
		GameObject maxLevel = myUI.transform.GetChild (0).GetChild (11).gameObject;
		maxLevel.SetActive (false);
		UILabel previewLevelUpLabel = myUI.transform.GetChild (0).GetChild (3).GetChild (0).GetChild (0).GetComponent<UILabel> ();
		
		
		// Mount point for the 3D preview of the focused tail. Any earlier preview under it is
		// destroyed before the prefab for this tail id is loaded.
		Transform tailDengZi = myUI.transform.GetChild (0).GetChild (12).GetChild(0).GetChild(0).GetChild (0).GetChild (1);
		if (tailDengZi.transform.childCount > 0) {
			Destroy (tailDengZi.transform.GetChild (0).gameObject);
		}
		GameObject tailTiny = Instantiate (Resources.Load ("tails/UI_tail" + tail.id)) as GameObject;
		tailTiny.transform.parent = tailDengZi;
		tailTiny.transform.localScale = Vector3.one;
		tailTiny.transform.localPosition = Vector3.zero;
		tailTiny.transform.localEulerAngles = Vector3.zero;
		
		// Bought tails hide the buy button and show either the equip button or the equipped
		// marker. Unbought tails show only the buy button with its price and currency icon.
		if (tail.isBought) 
		{
			buyButton.SetActive (false);
			
			if (usedTail != null && tail.id == usedTail.id) {
				equipButton.SetActive (false);
				equiped.SetActive (true);	
			} else {
				equipButton.SetActive (true);	
				equiped.SetActive (false);	
			}
			
			
			
			// At top level the upgrade button gives way to the max-level marker, and the equip
			// controls move to the max-level positions. Both branches set positions because
			// earlier refreshes may have moved them.
			if (tail.level == tail.topLevel) {
				upgradeButton.SetActive (false);
				maxLevel.SetActive (true);
				equipButton.transform.localPosition = maxLevelEquipButton;
				equiped.transform.localPosition = maxLevelEquiped;
			} else {
				equipButton.transform.localPosition = commonEquipButton;
				equiped.transform.localPosition = commonEquiped;	
				
				// Cost, currency and the multiplier preview are all looked up for level + 1, the
				// level the next upgrade would reach. The same lookup is used in Upgrade.
				int costForNextLevel = this.gameDataService.GetCostForNextTailLevel (tail.topLevel, tail.level + 1); 
				string costType = this.gameDataService.GetCostTypeForNextTailLevel(tail.topLevel, tail.level + 1);
				UILabel goldLabel = upgradeButton.transform .GetChild( 1).GetComponentInChildren<UILabel>();
				goldLabel.text = costForNextLevel.ToString();
				
				if(costType == GlobalConstant.COIN_TYPE)
					upgradeButton.transform .GetChild(2).GetComponent<UISprite>().spriteName = "jinbi";
				else if(costType == GlobalConstant.DIAMOND_TYPE)
					upgradeButton.transform .GetChild(2).GetComponent<UISprite>().spriteName = "baoshi";
				previewLevelUpLabel.text = "x" + this.gameDataService.GetTailScoreMultiplyValue (tail.topLevel, tail.level + 1).ToString ("f1");
			}
		} else {
			buyButton.transform.GetChild (0).GetComponent<UILabel> ().text = tail.price.ToString ();
			if (tail.priceTpye == GlobalConstant.COIN_TYPE)
				buyButton.transform.GetChild (1).GetComponent<UISprite> ().spriteName = "jinbi";
			else if (tail.priceTpye == GlobalConstant.DIAMOND_TYPE)
				buyButton.transform.GetChild (1).GetComponent<UISprite> ().spriteName = "baoshi";
			
			upgradeButton.SetActive (false);
			equipButton.SetActive (false);
			equiped.SetActive (false);
		}
		
		UILabel multiplierLabel = myUI.transform.GetChild (0).GetChild (8).GetChild(0).GetComponent<UILabel> ();
		// The multiplier shown is for the current level, formatted to one decimal place, for
		// example 1.5.
		multiplierLabel.text = this.gameDataService.GetTailScoreMultiplyValue (tail.topLevel, tail.level).ToString ("f1");
		
		UILabel skillLabel = myUI.transform.GetChild (0).GetChild (9).GetComponent<UILabel> ();
		string skillsDescription = ServiceFactory.SharedFactory.GetSkillService().GetTailSkillsDescription(tail.id);
		if(skillsDescription!=null)
		{
			skillLabel.text = skillsDescription;
		}else{
			// Fallback text used when the skill service returns no description for this tail.
			skillLabel.text = "无";	
		}
		
		GameObject towerTexiao = myUI.transform.GetChild (0).GetChild (10).gameObject;
		towerTexiao.SetActive (false);
		
		// Slot i in the grid matches tails[i], because CreateTail built them in this order.
		// Placeholder slots beyond tails.Count are left unchanged.
		IList<Tail> tails = tailService.GetAllTails();
		
		for(int i=0; i<tails.Count; i++)
		{
			GameObject tailContainer = this.tailScrollGrid.transform.GetChild(i).gameObject;
			
			GameObject check = tailContainer.transform.GetChild(3).gameObject;
			GameObject frame = tailContainer.transform.GetChild(0).gameObject;
			// The equipped tail's slot shows the highlighted frame and the check mark. The
			// selected marker follows currentTailId instead, and the flare marks tails not yet
			// bought.
			if(usedTail != null && usedTail.id == tails[i].id)
			{
				
				
				frame.transform.GetChild(0).gameObject.SetActive (true);
				
				frame.transform.GetChild(1).gameObject.SetActive (false);
				
				check.SetActive(true);
			}else{
				frame.transform.GetChild(0).gameObject.SetActive (false);
				frame.transform.GetChild(1).gameObject.SetActive (true);
				
				check.SetActive(false);
			}
			GameObject selected = tailContainer.transform.GetChild(4).gameObject;
			
			selected.SetActive(tails[i].id == currentTailId);
			
			GameObject diamondFlare = tailContainer.transform.GetChild(5).gameObject;
			
			diamondFlare.SetActive(!tails[i].isBought);
		}
	}
	
	/// <summary>
	/// Shows a short effect for two seconds on the node that holds the multiplier label in
	/// RefreshUI (child 8 of the detail panel), then destroys it.
	/// </summary>
	IEnumerator OpenTexiao ()
	{
		GameObject renwushutexiao = Instantiate (Resources.Load ("particles/fengshujiacheng_yuanguang")) as GameObject;
		renwushutexiao.transform.parent = this.transform.GetChild(0).GetChild(0).GetChild(8).transform;
		renwushutexiao.transform.localScale = Vector3.one;
		renwushutexiao.transform.localPosition = new Vector3(38.8f, -39.79192f, -280f);
		yield return new WaitForSeconds (2f);
		Destroy (renwushutexiao);
	}

	
	/// <summary>
	/// Called with a tail id to focus that tail in the detail panel. It does not equip it.
	/// </summary>
	public void ShowTail (int tailId)
	{
		currentTailId = tailId;
		this.RefreshUI ();
	}
	
	/// <summary>
	/// Shows the level-up effect on the page container for two seconds, then destroys it.
	/// </summary>
	IEnumerator OpenLevelUpTexiao ()
	{
		GameObject texiao = Instantiate (Resources.Load ("particles/paopaoshengji")) as GameObject;
		texiao.transform.parent = this.transform.GetChild (0).transform;
		texiao.transform.localScale = Vector3.one;
		texiao.transform.localPosition = new Vector3 (0, 0, -3000);
		yield return new WaitForSeconds (2f);
		Destroy (texiao);
	}

	
	
	/// <summary>
	/// Upgrades the focused tail by one level if the player can pay. It returns early at top level.
	/// A cost type that is neither coin nor diamond does nothing.
	/// </summary>
	public void Upgrade ()
	{
		Tail tail = this.tailService.GetTail (this.currentTailId);
		if (tail.level == tail.topLevel) {
			return;	
		}
		
		int costForNextLevel = this.gameDataService.GetCostForNextTailLevel (tail.topLevel, tail.level + 1); 
		string costType = this.gameDataService.GetCostTypeForNextTailLevel(tail.topLevel, tail.level + 1);
		
		if(costType == GlobalConstant.COIN_TYPE)
		{
			// Coin path: checks the balance, deducts the cost, reports task KPIs, upgrades through
			// the service, logs the event, then refreshes the UI and plays the effects. The coin
			// display refresh is posted whether or not the player could pay.
			int cion = ServiceFactory.SharedFactory.GetUserInfoService().GetCoinCount();
			if (cion >= costForNextLevel) {
				ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(-costForNextLevel);
				ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_USE_CION, 1);
				ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_PAOPAO_UPGRADE_ONE, 1);
				this.tailService.UpgradeTail (this.currentTailId);
				
				IDictionary<string, string> dic = new Dictionary<string, string>();
				dic.Add("TAIL_FLURRY_AGENT_UPGRADE_TAIL_ID", this.currentTailId.ToString());
				dic.Add("TAIL_FLURRY_AGENT_UPGRADE_TAIL_END_LEVEL", tail.level.ToString());
				FlurryAgent.logEvent("TAIL_FLURRY_AGENT_UPGRADE_TAIL", dic, false);
				
				StartCoroutine(this.OpenLevelUpTexiao());
				this.RefreshUI ();
				UIAudioController.sharedUIAudio().petAndTailUpgradeAudio.Play();
				StartCoroutine (OpenTexiao ());
			} else {
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_COIN_SHORTAGE);
			}
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_COIN_COUNT);
		}else if(costType == GlobalConstant.DIAMOND_TYPE)
		{
			int diamond = ServiceFactory.SharedFactory.GetUserInfoService().GetDiamondCount();
			// Diamonds are deducted here before TailDiamondUpgradeSuccess is called. That method
			// does not deduct anything itself.
			if (diamond >= costForNextLevel) {
				ServiceFactory.SharedFactory.GetUserInfoService().AddLocalDiamondCount(-costForNextLevel);
				TailDiamondUpgradeSuccess();
			} else {
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_DIAMOND_SHORTAGE);
			}
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
		}
		
		
		
	}
	
	/// <summary>
	/// Completes a diamond upgrade: reports KPIs, upgrades the focused tail, and logs the level
	/// read back from the service after the upgrade. Then it refreshes the panel and plays the
	/// sound and both effects.
	/// </summary>
	public void TailDiamondUpgradeSuccess ()
	{
			ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_DIAMONDS_USE, 1);
			ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_PAOPAO_UPGRADE_ONE, 1);
			this.tailService.UpgradeTail (this.currentTailId);
			IDictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add("TAIL_FLURRY_AGENT_UPGRADE_TAIL_ID", this.currentTailId.ToString());
			dic.Add("TAIL_FLURRY_AGENT_UPGRADE_TAIL_END_LEVEL", (tailService.GetTail(this.currentTailId).level).ToString());
			FlurryAgent.logEvent("TAIL_FLURRY_AGENT_UPGRADE_TAIL", dic, false);
			
			StartCoroutine(this.OpenLevelUpTexiao());
			this.RefreshUI ();
			UIAudioController.sharedUIAudio().petAndTailUpgradeAudio.Play();
			StartCoroutine (OpenTexiao ());
	}
	
	/// <summary>
	/// Shows the general popup with a fixed network-failure message. TailDiamondBuyFail posts the
	/// same message.
	/// </summary>
	public void TailDiamondUpgradeFail()
	{
		Hashtable ht = new Hashtable ();
		ht.Add (ConmonPop.GENERAL_MESSAGE_KEY, "支付未成功，网络连接失败，请检查网络");
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_GENERAL_POP, ht);
	}
	
	/// <summary>
	/// Buys the focused tail at its listed price and currency. On success the tail is equipped at
	/// once through UseNoFx. A shortfall only posts a shortage notification.
	/// </summary>
	public void Buy ()
	{
		
		Tail tail = this.tailService.GetTail (this.currentTailId);
		
		int price = tail.price;
		string priceType = tail.priceTpye;
		
		if (priceType == GlobalConstant.COIN_TYPE) {
			int cion = ServiceFactory.SharedFactory.GetUserInfoService().GetCoinCount();
			if (cion >= price) {
				ServiceFactory.SharedFactory.GetUserInfoService().AddCoinCount(-price);
				UIAudioController.sharedUIAudio().buySuccessAudio.Play();
				ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_USE_CION, 1);
				this.tailService.BuyTail (this.currentTailId);
				
				IDictionary<string, string> dic = new Dictionary<string, string>();
				dic.Add("TAIL_FLURRY_AGENT_BUY_TAIL_ID", this.currentTailId.ToString());
				FlurryAgent.logEvent("TAIL_FLURRY_AGENT_BUY_TAIL", dic, false);
				GameObject texiao = Instantiate(Resources.Load("particles/paopaogoumaichenggong")) as GameObject;
				// The purchase effect is placed under child 12 of the detail panel, the node that
				// also holds the tail preview in RefreshUI. Destroy with a delay removes it after
				// two seconds.
				texiao.transform.parent = this.transform.GetChild(0).GetChild(0).GetChild(12);
				texiao.transform.localScale = Vector3.one ;
				texiao.transform.localPosition = new Vector3(0, 0, -3000);
				Destroy(texiao, 2);
				
				UseNoFx();
			} else {
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_COIN_SHORTAGE);
			}
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_COIN_COUNT);
		} else if (priceType == GlobalConstant.DIAMOND_TYPE) {
			int diamond = ServiceFactory.SharedFactory.GetUserInfoService().GetDiamondCount();
			if (diamond >= price ) {
				ServiceFactory.SharedFactory.GetUserInfoService().AddLocalDiamondCount(-price);
				UIAudioController.sharedUIAudio().buySuccessAudio.Play();
				TailDiamondBuySuccess();
			} else {
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_DIAMOND_SHORTAGE);
			}
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
		
		}
	}
	
	/// <summary>
	/// Completes a diamond purchase after Buy has already deducted the diamonds: reports the KPI,
	/// buys and logs, shows the effect, then equips the tail.
	/// </summary>
	public void TailDiamondBuySuccess ()
	{
		ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_DIAMONDS_USE, 1);
		this.tailService.BuyTail (this.currentTailId);
		IDictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("TAIL_FLURRY_AGENT_BUY_TAIL_ID", this.currentTailId.ToString());
		FlurryAgent.logEvent("TAIL_FLURRY_AGENT_BUY_TAIL", dic, false);
		
		GameObject texiao = Instantiate(Resources.Load("particles/paopaogoumaichenggong")) as GameObject;
		texiao.transform.parent = this.transform.GetChild(0).GetChild(0).GetChild(12);
		texiao.transform.localScale = Vector3.one ;
		texiao.transform.localPosition = new Vector3(0, 0, -3000);
		Destroy(texiao, 2);
				
		UseNoFx();
	}
	
	public void TailDiamondBuyFail()
	{
		Hashtable ht = new Hashtable ();
		ht.Add (ConmonPop.GENERAL_MESSAGE_KEY, "支付未成功，网络连接失败，请检查网络");
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_GENERAL_POP, ht);
	}
	
	
	/// <summary>
	/// Equip with feedback: shows the equip effect under the preview node for two seconds and plays
	/// a sound, then equips the focused tail.
	/// </summary>
	public void Use ()
	{
		
		GameObject texiao = Instantiate (Resources.Load ("particles/zhuangbeichenggong_ziyang")) as GameObject;
		texiao.transform.parent = this.transform.GetChild (0).GetChild (0).GetChild (12);
		texiao.transform.localScale = Vector3.one;
		texiao.transform.localPosition = new Vector3 (0, -49, -3000);
		UIAudioController.sharedUIAudio().toolUpgradeAudio.Play();
		Destroy (texiao, 2f);
		
		this.ReallyUse ();
	}
	
	/// <summary>
	/// Equips without the effect or sound. The purchase paths call it so that only the purchase
	/// effect plays.
	/// </summary>
	public void UseNoFx()
	{
		this.ReallyUse ();
	}
	
	/// <summary>
	/// Marks the focused tail as used in the service, logs the event, and redraws so the equipped
	/// marker, frames and check marks move to this tail.
	/// </summary>
	private void ReallyUse()
	{
		tailService.UseTail (this.currentTailId);
		IDictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("TAIL_FLURRY_AGENT_USE_TAIL_ID", this.currentTailId.ToString());
		FlurryAgent.logEvent("TAIL_FLURRY_AGENT_USE_TAIL", dic, false);
		
		this.RefreshUI ();
	}
}
