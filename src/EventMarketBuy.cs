/*
 * Carries out a purchase in the event-coin shop. The price comes from the button's own label and
 * the slot index from its parent's name. When the balance covers the price, the coins are deducted
 * and the slot decides the grant: slots 0 and 1 grant a character card, and slots 2 and 3 buy a
 * new pet or level up an owned one. New cards are announced through a notification, and each
 * completed purchase is logged to Flurry. Otherwise a popup reports too few coins and the market
 * controller refreshes the coin display.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EventMarketBuy : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, and ActualEventMarketBuy uses it directly, so a purchase needs Start to
    /// have run first.
    /// </summary>
    private IUserInfoService userInfoService;

	// Use this for initialization
	void Start () {
        userInfoService = ServiceFactory.SharedFactory.GetUserInfoService();
            
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    private void ActualEventMarketBuy()
    {
        // The price is the text of the first child's UILabel, and int.Parse throws if that text is
        // not a plain integer.
        int costValue = int.Parse(transform.GetChild(0).GetComponent<UILabel>().text);

        // The parent object's name is the slot index, which picks the branch below and indexes the
        // exchange-item list.
        int idx = int.Parse(transform.parent.name);
        int column = idx % 2;
        int row = idx / 2;

        int currentCoinCount = userInfoService.GetEventCoinCount();

        // Slots form a two-column grid: idx 3 gives column 1, row 1, so the popup shows at (133,
        // -90).
        Vector3 showPosition = new Vector3(-133 + column * 266, 170 - row * 260, 0);
        // An equal balance is enough: with 100 coins and a cost of 100 the purchase goes ahead and
        // leaves 0.
        if (currentCoinCount >= costValue)//验证是否是购买价格
        {

            // This payload goes with the card-panel notification, and the coin flag, cost and
            // button index 0 are the same in every branch that posts it.
            Hashtable ht = new Hashtable();
            ht.Add(MarketCardController.IS_COIN, true);
            ht.Add(MarketCardController.COST_VALUE, costValue);
            ht.Add(MarketCardController.BUTTON_INDEX, 0);

            // Coins are taken before the slot branch runs, and the max-level pet path below gives
            // them back.
            userInfoService.AddEventCoinCount(-costValue);

            List<EventMarketGood> eventMarketGoodList = ServiceFactory.SharedFactory.GetEventMarketService().GetExchangeItems();

            // For a character slot, the ID is read from the CardBookSelfControl on the parent's
            // third child's second child, and one reward of the slot's item type is collected.
            if (idx == 0)
            {
                int characterID = transform.parent.GetChild(2).GetChild(1).GetComponent<CardBookSelfControl>().characterID;
                ServiceFactory.SharedFactory.GetRewardService().CollectReward(
                                            eventMarketGoodList[idx].type, 1);
                ht.Add(MarketCardController.CARD_ID + 0, characterID);
                ht.Add(MarketCardController.IS_PLAYER, true);
                ht.Add(MarketCardController.IS_FROM_RECRUIT, false);

                int freeCardPoolCount = ServiceFactory.SharedFactory.GetUserInfoService().GetFreeCoinCardCount();
                // The free count sent to the panel is one less than the count currently read from
                // the user info service.
                ht.Add(MarketCardController.LEFT_FREE_COUNT, freeCardPoolCount - 1);
                MarketPetController.PET_TYPE = false;
                NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_BUY_CARD_PANEL_SHOW, ht);
            }
            else if (idx == 1)
            {
                int characterID = transform.parent.GetChild(2).GetChild(1).GetComponent<CardBookSelfControl>().characterID;
                ServiceFactory.SharedFactory.GetRewardService().CollectReward(
                                            eventMarketGoodList[idx].type, 1);
                ht.Add(MarketCardController.CARD_ID + 0, characterID);
                ht.Add(MarketCardController.IS_PLAYER, true);
                ht.Add(MarketCardController.IS_FROM_RECRUIT, false);

                int freeCardPoolCount = ServiceFactory.SharedFactory.GetUserInfoService().GetFreeCoinCardCount();
                ht.Add(MarketCardController.LEFT_FREE_COUNT, freeCardPoolCount - 1);
                MarketPetController.PET_TYPE = false;
                NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_BUY_CARD_PANEL_SHOW, ht);
            }
            else if (idx == 2)
            {
                // For a pet slot, the pet ID is read from the PetBookSelfControl at the same child
                // path as the character slots.
                int petID = transform.parent.GetChild(2).GetChild(1).GetComponent<PetBookSelfControl>().PetID;
                Pet pet = ServiceFactory.SharedFactory.GetPetDataService().GetPet(petID);
                // An owned pet is levelled up and only gets a popup, so this path posts no
                // card-panel notification.
                if (pet.owned)
                {
                    // At max level the deducted cost is refunded and the method returns before the
                    // purchase is logged.
                    if (!ServiceFactory.SharedFactory.GetPetDataService().CanGoToNextLevel(petID))
                    {
                        userInfoService.AddEventCoinCount(costValue);
                        ConmonPop.passShowSimpleMessage(this, showPosition, "您的宠物已满级", true);
                        return;
                    }
                    ServiceFactory.SharedFactory.GetPetDataService().BuyTargetPet(petID);
                    ConmonPop.passShowSimpleMessage(this, showPosition, "你的" + pet.name + "已提升一级！", true);

                }
                else
                {

                    // An unowned pet is bought and then shown in the card panel, with IS_PLAYER
                    // false marking it as a pet.
                    ServiceFactory.SharedFactory.GetPetDataService().BuyTargetPet(petID);
                    ht.Add(MarketCardController.CARD_ID + 0, petID);
                    ht.Add(MarketCardController.IS_PLAYER, false);
                    ht.Add(MarketCardController.IS_FROM_RECRUIT, false);

                    int freeCardPoolCount = ServiceFactory.SharedFactory.GetUserInfoService().GetFreeCoinCardCount();
                    ht.Add(MarketCardController.LEFT_FREE_COUNT, freeCardPoolCount - 1);
                    MarketPetController.PET_TYPE = false;
                    NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_BUY_CARD_PANEL_SHOW, ht);
                }
            }
            else if (idx == 3)
            {
                // Slot 3 follows the same owned and unowned pet logic as slot 2.
                int petID = transform.parent.GetChild(2).GetChild(1).GetComponent<PetBookSelfControl>().PetID;
                Pet pet = ServiceFactory.SharedFactory.GetPetDataService().GetPet(petID);
                if (pet.owned)
                {
                    if (!ServiceFactory.SharedFactory.GetPetDataService().CanGoToNextLevel(petID))
                    {
                        userInfoService.AddEventCoinCount(costValue);
                        ConmonPop.passShowSimpleMessage(this, showPosition, "您的宠物已满级", true);
                        return;
                    }
                    ServiceFactory.SharedFactory.GetPetDataService().BuyTargetPet(petID);
                    ConmonPop.passShowSimpleMessage(this, showPosition, "你的" + pet.name + "已提升一级！", true);

                }
                else
                {

                    ServiceFactory.SharedFactory.GetPetDataService().BuyTargetPet(petID);
                    ht.Add(MarketCardController.CARD_ID + 0, petID);
                    ht.Add(MarketCardController.IS_PLAYER, false);
                    ht.Add(MarketCardController.IS_FROM_RECRUIT, false);

                    int freeCardPoolCount = ServiceFactory.SharedFactory.GetUserInfoService().GetFreeCoinCardCount();
                    ht.Add(MarketCardController.LEFT_FREE_COUNT, freeCardPoolCount - 1);
                    MarketPetController.PET_TYPE = false;
                    NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_BUY_CARD_PANEL_SHOW, ht);
                }
            }

            //比赛币商店物品购买统计
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Logged after each completed branch, level-ups included, and tagged with the bought
            // item's type.
            dict.Add("EVENT_FLURRY_AGENT_BUY_EVENT_PRIZE_ITEM_TYPE", eventMarketGoodList[idx].type);
            FlurryAgent.logEvent("EVENT_FLURRY_AGENT_BUY_EVENT_PRIZE", dict, false);

        }
        else
        {
            // No coins have been deducted on this path.
            ConmonPop.passShowSimpleMessage(this, showPosition, "赛事币不足", true);   

            // The EventMarketActiveController sits four levels up from this button, and it is
            // asked to refresh the displayed coin count.
            transform.parent.parent.parent.parent.GetComponent<EventMarketActiveController>().RefreshEventCoin();
        }
    }

}
