/*
 * Keeps a static stack of NavigationStatus entries, seeded in Awake with a HOME_PAGE entry, and
 * turns generic page show and hide notifications into per-page ones named by the show or hide
 * prefix followed by the step's enum name. NavigationPageShow posts hide for the top entry and
 * show for the new step with its data, then pushes it. NavigationPageHide posts hide for the top
 * entry and show for the one below, then pops. When only the seed entry lies below, home-page
 * notifications are posted instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class NavigationController : MonoBehaviour {
	public static IList<NavigationStatus> navigationStepList;//存放导航对象的list

	public NavigationStatus startNavigation;
	public static string CURRENT_NAVIGATION_KEY = "CURRENT_NAVIGATION_KEY";
	public static string UI_NAVIGATION_SHOW="UiNavigationShow";
	public static string UI_NAVIGATION_HIDE="UiNavigationHide";
	void Awake(){
		navigationStepList = new List<NavigationStatus>();
		startNavigation = new NavigationStatus();
		startNavigation.navigationStep = NavigationStep.HOME_PAGE;
		navigationStepList.Add(startNavigation);
	}
	// Use this for initialization
	void Start () {
		// Registers this component with NotificationCenter for the generic page show and page hide
		// notifications.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_NAVIGATION_PAGE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_NAVIGATION_PAGE_HIDE);
	}
	
	void NavigationPageShow(Notification notif){
		ScrollViewContainer.scrollViews.Clear();
		NavigationStatus newStatus = new NavigationStatus();
		// The incoming data must yield a boxed NavigationStep under CURRENT_NAVIGATION_KEY for
		// this cast to succeed.
		newStatus.navigationStep = (NavigationStep)notif.data[CURRENT_NAVIGATION_KEY];
		newStatus.data = notif.data;//若需要将传输下一个界面的数据，添加到data数据中
		// Count above 1 means a page is already open above the seed entry; with only the seed, the
		// home UI is closed instead of hiding a page.
		if(navigationStepList.Count>1){
			NavigationStatus oldStatus = navigationStepList[navigationStepList.Count-1];
			NotificationCenter.DefaultCenter.PostNotification(this,UI_NAVIGATION_HIDE+oldStatus.navigationStep.ToString());
		// Moving between any two of the three market steps replaces the top entry rather than
		// stacking, so one hide goes back past all of them; e.g. [HOME, PET, COIN] then DIAMOND
		// gives [HOME, PET, DIAMOND].
		if(newStatus.navigationStep==NavigationStep.COIN_MARKET||newStatus.navigationStep==NavigationStep.DIAMOND_MARKET||newStatus.navigationStep==NavigationStep.STAMINA_MARKET){
				if(oldStatus.navigationStep==NavigationStep.COIN_MARKET||oldStatus.navigationStep==NavigationStep.DIAMOND_MARKET||oldStatus.navigationStep==NavigationStep.STAMINA_MARKET){
					navigationStepList.Remove(navigationStepList[navigationStepList.Count-1]);//若击销是相同界面，navigationlist内是不用添加，而是直接替换掉
				}
			}
		}
		else{
			//Be added to here is first panel!!!
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_HOME_ACTIVE_CLOSE);
		}
		
		NotificationCenter.DefaultCenter.PostNotification(this,UI_NAVIGATION_SHOW+newStatus.navigationStep.ToString(),newStatus.data);
		navigationStepList.Add(newStatus);
	}
	
	void NavigationPageHide(){
		ScrollViewContainer.scrollViews.Clear();
		NavigationStatus oldStatus = navigationStepList[navigationStepList.Count-1];
		NotificationCenter.DefaultCenter.PostNotification(this,UI_NAVIGATION_HIDE+oldStatus.navigationStep.ToString());
		// With Count 2 only the seed sits below the page being closed, so the home UI is shown;
		// e.g. [HOME, PET] posts home show and leaves [HOME].
		if(navigationStepList.Count>2){
			NavigationStatus newStatus = navigationStepList[navigationStepList.Count-2];
			NotificationCenter.DefaultCenter.PostNotification(this,UI_NAVIGATION_SHOW+newStatus.navigationStep.ToString(),newStatus.data);
		}
		else{
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_HOME_ACTIVE_SHOW);
		}
		navigationStepList.RemoveAt(navigationStepList.Count-1);
	}
	
	/// <summary>
	/// Returns the top of the stack, which is the HOME_PAGE seed when no page is open.
	/// </summary>
	public static NavigationStatus GetCurrentNavigationStatus(){
		return navigationStepList[navigationStepList.Count-1];
	}
	// Update is called once per frame
	void Update () {
	
	}
}
