/*
 * Shows shortage popups for coins, diamonds and stamina, opens the matching market page, and shows
 * a purchase success panel built from notification data. Start registers for four notifications
 * and caches the three shortage popups as children 0 to 2, and any child from index 3 on is a
 * success panel. ShowPaySuccessPanel reads the type, count and icon index from the notification's
 * data table under the three public keys. The Open*Market methods post navigation and hide
 * notifications that other screens handle.
 */
using UnityEngine;
using System.Collections;

public class PayorController : MonoBehaviour
{

	/// <summary>
	/// Keys under which whoever posts the pay success notification must store the purchase type,
	/// the count and the icon index; all three are read every time a panel is shown.
	/// </summary>
	public static string BUY_INFOMATION_TYPE_KEY = "BUY_INFOMATION_TYPE_KEY";

		public static string BUY_INFOMATION_COUNT_KEY = "BUY_INFOMATION_COUNT_KEY";

		public static string BUY_INFOMATION_INDEX_KEY = "BUY_INFOMATION_INDEX_KEY";

		//金币商城
		GameObject coinPanel;
		//钻石商城
		GameObject diamondPanel;
		//体力商城
		GameObject staminaPanel;
		
		void Start ()
		{
			NotificationCenter.DefaultCenter.AddObserver (this, 
			                                              NotificationConstant.UI_COIN_SHORTAGE);
			NotificationCenter.DefaultCenter.AddObserver (this, 
			                                              NotificationConstant.UI_DIAMOND_SHORTAGE);
			NotificationCenter.DefaultCenter.AddObserver (this, 
			                                              NotificationConstant.UI_STAMINA_SHORTAGE);
			NotificationCenter.DefaultCenter.AddObserver (this, 
			                                              NotificationConstant.UI_SHOW_PAY_SUCCESS_PANEL);
			this.coinPanel = transform.GetChild (0).gameObject;
			this.diamondPanel = transform.GetChild (1).gameObject;
			this.staminaPanel = transform.GetChild (2).gameObject;
		}
	
		/// <summary>
		/// Adds the GMCG2 particle effect under child 3, looking it up by name first so a repeated
		/// call adds no second copy. It relies on ShowPaySuccessPanel having just placed the new
		/// success panel at index 3.
		/// </summary>
		private void InitializeData ()
		{
				Transform child3Transform = transform.GetChild (3);
				if (child3Transform.FindChild ("GMCG2") == null) {
						GameObject gmcgClone = (GameObject)Instantiate (Resources.Load ("particles/GMCG2"));
						gmcgClone.name = "GMCG2";
						gmcgClone.transform.parent = child3Transform.transform;
						gmcgClone.transform.localScale = Vector3.one;
						gmcgClone.transform.localPosition = Vector3.zero;
			
				}
		}
		
		public void CoinShortage ()
		{
			coinPanel.SetActive (true);
		}

		public void DiamondShortage ()
		{
			diamondPanel.SetActive (true);
		}

		public void StaminaShortage ()
		{
			staminaPanel.SetActive (true);
		}

		private void ShowPaySuccessPanel (Notification buyInfomation)
		{
		// Each old panel is detached as well as destroyed, because Destroy only acts at frame end;
		// that drops childCount at once, so the new panel lands at index 3, where InitializeData
		// and the lookups below expect it.
		if (transform.childCount > 3) {
			for (int i=transform.childCount-1; i>=3; i--) {
				Transform oldChild = transform.GetChild(i);
				Destroy(oldChild.gameObject);
				oldChild.parent = null;
			}
		}

				GameObject paySuccessPanelClone = Instantiate (Resources.Load ("PagePrefab/3-PaySuccessPanel")) as GameObject;
				paySuccessPanelClone.transform.parent = transform;
				paySuccessPanelClone.transform.localScale = Vector3.one;
				paySuccessPanelClone.transform.localPosition = Vector3.zero;
				UIAudioController.sharedUIAudio ().buySuccessAudio.Play ();
				InitializeData ();
				UISprite iconSprite = paySuccessPanelClone.transform.GetChild (0).GetChild (0).GetComponent<UISprite> ();
				UILabel nameLabel = paySuccessPanelClone.transform.GetChild (0).GetChild (0).GetChild (0).GetComponent<UILabel> ();
				UILabel countLabel = paySuccessPanelClone.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<UILabel> ();
				// All three entries must be present and the index must parse as an int, or this
				// throws before the panel is filled.
				string typeString = buyInfomation.data [BUY_INFOMATION_TYPE_KEY].ToString ();
				string countString = buyInfomation.data [BUY_INFOMATION_COUNT_KEY].ToString ();
				int iconIndex = int.Parse (buyInfomation.data [BUY_INFOMATION_INDEX_KEY].ToString ());
				countLabel.text = countString;
				// Only d010, d011 and d012 set a name and an icon; for example d011 with index 2
				// gives the sprite "zuanshi2". Any other type keeps the prefab's name and icon,
				// but the count is still shown.
				if (typeString == "d010") {
						nameLabel.text = "金币";
						iconSprite.spriteName = "jinbi" + iconIndex;
				} else if (typeString == "d011") {
						nameLabel.text = "钻石";
						iconSprite.spriteName = "zuanshi" + iconIndex;
				} else if (typeString == "d012") {
						nameLabel.text = "水滴";
						iconSprite.spriteName = "tili" + iconIndex;
				}
				// The sprite is first sized to its source pixels, then enlarged by 1.4 with
				// truncation, so 50 x 37 becomes 70 x 51.
				iconSprite.MakePixelPerfect ();
		iconSprite.width=(int)(iconSprite.width*1.4f);
		iconSprite.height=(int)(iconSprite.height*1.4f);
		}

		/// <summary>
		/// Goes to the coin market and closes the coin popup, the push map tool bar and the buy
		/// card panel; the task panel's coin shortage view is hidden only when
		/// TaskPageController.isFromTaskPage is set.
		/// </summary>
		public void OpenCoinMarket ()
		{
				Hashtable data = new Hashtable ();
				data.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.COIN_MARKET);
				NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.UI_NAVIGATION_PAGE_SHOW, 
				                                                   data);
				coinPanel.SetActive (false);
				NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.HIDE_PUSH_MAP_TOOL_CONTROLL);
				if (TaskPageController.isFromTaskPage) {
						
						NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.UI_TASK_PANEL_COIN_SHORTAGE_HIDE);
							}
				NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.UI_BUY_CARD_PANEL_HIDE);
		}

		/// <summary>
		/// Same steps as OpenCoinMarket but for the diamond market, without the task page check.
		/// </summary>
		public void OpenDiamondMarket ()
		{
				Hashtable data = new Hashtable ();
				data.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.DIAMOND_MARKET);
				NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.UI_NAVIGATION_PAGE_SHOW, 
				                                                   data);
				diamondPanel.SetActive (false);
				NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.HIDE_PUSH_MAP_TOOL_CONTROLL);
				NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.UI_BUY_CARD_PANEL_HIDE);
		}

	/// <summary>
	/// Unlike the coin and diamond versions, this posts no buy card panel hide.
	/// </summary>
	public void OpenStaminaMarket ()
	{
		Hashtable data = new Hashtable ();
		data.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.STAMINA_MARKET);
		NotificationCenter.DefaultCenter.PostNotification (this, 
		                                                   NotificationConstant.UI_NAVIGATION_PAGE_SHOW, 
		                                                   data);
		staminaPanel.SetActive (false);	
		NotificationCenter.DefaultCenter.PostNotification (this, 
		                                                   NotificationConstant.HIDE_PUSH_MAP_TOOL_CONTROLL);
	}

}
