/*
 * Button handlers post a navigation notification that names the target page, then log an analytics
 * event.
 */
using UnityEngine;
using System.Collections;

public class PetPageButton : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}

	public void PetGotoPetMarket ()
	{
		Hashtable hashTable4Navigation = new Hashtable ();
		// The target step is stored under NavigationController's current-navigation key for
		// whoever handles the notification.
		hashTable4Navigation.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.PET_MARKET);

		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, hashTable4Navigation);

		// Logs the market-page event with no parameters.
		FlurryAgent.logEvent ("PET_FLURRY_AGENT_OPEN_PET_MARKET_PAGE", null, false);
	}
	public void PetGotoPetBook()
	{
		Hashtable hashTable4Navigation = new Hashtable ();
		// This handler follows the same steps as PetGotoPetMarket, but targets the pet book page.
		hashTable4Navigation.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.PET_BOOK_PAGE);
		
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, hashTable4Navigation);
		
		FlurryAgent.logEvent ("PET_FLURRY_AGENT_OPEN_PET_BOOK_PAGE", null, false);
	}
}
