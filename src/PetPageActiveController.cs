using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The pet page. isGoToEventMarket is set when the event market was opened from the pet page, so
/// closing the market goes back to the pet page. The page (child 0) shows while the pet page is on
/// the navigation stack; its grid (PetPageBag) is refreshed on show and a tapped card's pet is shown
/// here, to buy (not owned: its price in its currency), upgrade or equip (owned).
/// </summary>
public class PetPageActiveController : MonoBehaviour
{
	public static bool isGoToEventMarket = false;
	public static string PET_ID_KEY = "PET_ID_KEY";

	public UILabel nameLabel;
	public UILabel descLabel;
	public UILabel levelLabel;
	/// <summary>
	/// The buy and upgrade buttons show their price in a label (child 0) and its currency in a
	/// sprite (child 1).
	/// </summary>
	public GameObject buyButton;
	public GameObject upgradeButton;
	public GameObject equipButton;
	public GameObject equiped;

	private int currentPetId = -1;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_SHOW + NavigationStep.PET_PAGE.ToString ());
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_HIDE + NavigationStep.PET_PAGE.ToString ());
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_PET_REFRESH_INFO);
	}

	void UiNavigationShowPET_PAGE ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_PET_REFRESH_BAG);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_CLICK_ACTIVE_FIRST_CARD);
	}

	void UiNavigationHidePET_PAGE ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}

	void RefreshPetInformation (Notification notif)
	{
		currentPetId = (int)notif.data [PET_ID_KEY];
		IPetService petService = ServiceFactory.SharedFactory.GetPetDataService ();
		IGameDataService gameData = ServiceFactory.SharedFactory.GetGameDataService ();
		Pet pet = petService.GetPet (currentPetId);
		Pet usedPet = petService.GetUsedPet ();
		nameLabel.text = pet.name;
		descLabel.text = pet.desc;
		levelLabel.text = pet.level + "/" + gameData.GetPetTopLevelForQuality (pet.quality);
		buyButton.SetActive (!pet.owned);
		ShowPrice (buyButton, Price (pet), pet.onLockPriceType);
		equipButton.SetActive (pet.owned && (usedPet == null || usedPet.id != pet.id));
		equiped.SetActive (pet.owned && !equipButton.activeSelf);
		upgradeButton.SetActive (pet.owned && petService.CanGoToNextLevel (pet.id));
		if (upgradeButton.activeSelf) {
			ShowPrice (upgradeButton, gameData.GetCostOfUpgradePet (pet.quality, pet.level + 1), gameData.GetCostTypeOfUpgradePet (pet.quality, pet.level + 1));
		}
	}

	/// <summary>
	/// A pet still locked costs its lock price, an unlocked one its unlock price.
	/// </summary>
	private int Price (Pet pet)
	{
		return pet.isLock ? pet.lockPrice : pet.onLockPrice;
	}

	private void ShowPrice (GameObject button, int price, string type)
	{
		button.transform.GetChild (0).GetComponent<UILabel> ().text = price.ToString ();
		button.transform.GetChild (1).GetComponent<UISprite> ().spriteName = type == GlobalConstant.DIAMOND_TYPE ? "baoshi" : "jinbi";
	}

	/// <summary>
	/// Takes the price in coins or diamonds when there are enough, else posts the shortage; the
	/// wallet's label is refreshed either way.
	/// </summary>
	private bool Pay (int price, string type)
	{
		IUserInfoService userInfo = ServiceFactory.SharedFactory.GetUserInfoService ();
		bool coin = type == GlobalConstant.COIN_TYPE;
		bool enough = (coin ? userInfo.GetCoinCount () : userInfo.GetDiamondCount ()) >= price;
		if (enough && coin) {
			userInfo.AddCoinCount (-price);
		} else if (enough) {
			userInfo.AddLocalDiamondCount (-price);
		}
		if (enough) {
			ServiceFactory.SharedFactory.GetTaskService ().OnKPIChanged (coin ? TaskService.TARGET_TYPE_USE_CION : TaskService.TARGET_TYPE_DIAMONDS_USE, 1);
		} else {
			NotificationCenter.DefaultCenter.PostNotification (this, coin ? NotificationConstant.UI_COIN_SHORTAGE : NotificationConstant.UI_DIAMOND_SHORTAGE);
		}
		NotificationCenter.DefaultCenter.PostNotification (this, coin ? NotificationConstant.UI_REFRESH_COIN_COUNT : NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
		return enough;
	}

	/// <summary>
	/// The page's buttons show only what applies to the pet shown, so Buy, Upgrade and Equip do not
	/// check ownership again. Refresh rebuilds the grid and shows the current pet again on its new card.
	/// </summary>
	private void Refresh ()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_PET_REFRESH_BAG);
		PetPageBag.IdToGameObject [currentPetId].GetComponent<PetSelfControl> ().ClickThis ();
	}

	void Buy ()
	{
		Pet pet = ServiceFactory.SharedFactory.GetPetDataService ().GetPet (currentPetId);
		if (Pay (Price (pet), pet.onLockPriceType)) {
			ServiceFactory.SharedFactory.GetPetDataService ().BuyTargetPet (currentPetId);
			UIAudioController.sharedUIAudio ().buySuccessAudio.Play ();
			Refresh ();
		}
	}

	void Upgrade ()
	{
		IPetService petService = ServiceFactory.SharedFactory.GetPetDataService ();
		IGameDataService gameData = ServiceFactory.SharedFactory.GetGameDataService ();
		Pet pet = petService.GetPet (currentPetId);
		if (Pay (gameData.GetCostOfUpgradePet (pet.quality, pet.level + 1), gameData.GetCostTypeOfUpgradePet (pet.quality, pet.level + 1))) {
			petService.UpgradePet (currentPetId);
			IDictionary<string, string> dic = new Dictionary<string, string> ();
			dic.Add (FlurryAgent.PET_FLURRY_AGENT_UPGRADE_PET_ID, currentPetId.ToString ());
			dic.Add (FlurryAgent.PET_FLURRY_AGENT_UPGRADE_PET_END_LEVEL, pet.level.ToString ());
			FlurryAgent.logEvent (FlurryAgent.PET_FLURRY_AGENT_UPGRADE_PET, dic, false);
			UIAudioController.sharedUIAudio ().petAndTailUpgradeAudio.Play ();
			Refresh ();
		}
	}

	void Equip ()
	{
		IPetService petService = ServiceFactory.SharedFactory.GetPetDataService ();
		petService.UsePet (currentPetId);
		petService.SetIsHaveanyOnePetEquipMent ();
		IDictionary<string, string> dic = new Dictionary<string, string> ();
		dic.Add (FlurryAgent.PET_FLURRY_AGENT_USE_PET_ID, currentPetId.ToString ());
		FlurryAgent.logEvent (FlurryAgent.PET_FLURRY_AGENT_USE_PET, dic, false);
		Refresh ();
	}
}
