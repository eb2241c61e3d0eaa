using UnityEngine;
using System.Collections;

public class EventMarketButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void GotoEventMarket()
    {
        Hashtable notificationInfo = new Hashtable();

        // The navigation controller picks the page to show from this key, so the key and step must
        // match what it listens for.
        notificationInfo.Add(NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.EVENT_MARKET);
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, notificationInfo);

        //log event 进入比赛币商店页面
        FlurryAgent.logEvent("EVENT_FLURRY_AGENT_OPEN_EVENT_MARKET_PAGE", null, false);
    }
}
