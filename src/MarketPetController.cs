using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The pet shop (the "5-PetMarket" object; its page is child 0, shown and hidden with the navigation). Its draw
/// buttons, and the result page's "buy again" ones, are named by their button index: 4 a pet for coins, 5 for
/// diamonds, at prices[index - 4]; a free draw of the currency is taken while there is one. The pet drawn
/// (PetService.BuyPetSet) goes to the shop's result page in pet mode. PET_TYPE set means what was drawn was already
/// owned and levelled up instead, which the result page tells; the other shops clear it.
/// </summary>
public class MarketPetController : MonoBehaviour
{
	public static bool PET_TYPE = false;

	public int[] prices;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_SHOW + NavigationStep.PET_MARKET);
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_HIDE + NavigationStep.PET_MARKET);
	}

	void UiNavigationShowPET_MARKET ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
	}

	void UiNavigationHidePET_MARKET ()
	{
		transform.GetChild (0).gameObject.SetActive (false);
	}

	void BuyPet (MyButton button)
	{
		int buttonIndex = int.Parse (button.name);
		bool isCoin = buttonIndex == 4;
		int price = prices [buttonIndex - 4];
		IUserInfoService userInfo = ServiceFactory.SharedFactory.GetUserInfoService ();
		int freeCount = isCoin ? userInfo.GetFreeCoinPetCount () : userInfo.GetFreeDiamondPetCount ();
		if (freeCount <= 0 && (isCoin ? userInfo.GetCoinCount () : userInfo.GetDiamondCount ()) < price) {
			NotificationCenter.DefaultCenter.PostNotification (this, isCoin ? NotificationConstant.UI_COIN_SHORTAGE : NotificationConstant.UI_DIAMOND_SHORTAGE);
			return;
		}
		IPetService petService = ServiceFactory.SharedFactory.GetPetDataService ();
		// The pet's owned flag is read before the draw, which owns it.
		List<Pet> owned = petService.GetAllPets ().Where (p => p.owned).ToList ();
		Pet pet = petService.BuyPetSet (!isCoin);
		if (pet == null) {
			return;
		}
		if (freeCount > 0) {
			freeCount--;
			if (isCoin) {
				userInfo.ReduceFreeCoinPetCount ();
			} else {
				userInfo.ReduceFreeDiamondPetCount ();
			}
		} else if (isCoin) {
			userInfo.AddCoinCount (-price);
		} else {
			userInfo.AddLocalDiamondCount (-price);
		}
		NotificationCenter.DefaultCenter.PostNotification (this, isCoin ? NotificationConstant.UI_REFRESH_COIN_COUNT : NotificationConstant.UI_REFRESH_DIAMOND_COUNT);
		Hashtable data = new Hashtable ();
		data.Add (MarketCardController.IS_COIN, isCoin);
		data.Add (MarketCardController.COST_VALUE, price);
		data.Add (MarketCardController.BUTTON_INDEX, buttonIndex);
		data.Add (MarketCardController.IS_PLAYER, false);
		data.Add (MarketCardController.IS_FROM_RECRUIT, true);
		data.Add (MarketCardController.LEFT_FREE_COUNT, freeCount);
		data.Add (MarketCardController.CARD_ID + 0, pet.id);
		PET_TYPE = owned.Contains (pet);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_BUY_CARD_PANEL_SHOW, data);
	}
}
