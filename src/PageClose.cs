/*
 * PanelClose closes the current navigation page, then reopens the task panel if it came from there
 * and the event detail pre-go view if that step was PRE_GO.
 */
using UnityEngine;
using System.Collections;

public class PageClose : MonoBehaviour {
	bool isEventPreGo=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void PanelClose(){
		// The event detail step is read before the hide notification is posted, and that saved
		// value decides the reopen.
		isEventPreGo = EventDetailActiveController.eventDetailStep==EventDetailStep.PRE_GO;
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_NAVIGATION_PAGE_HIDE);
		if(TaskPageController.isFromTaskPage){
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_TASK_PANEL_SHOW);	
		}
		if(isEventPreGo){
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_EVENT_DETAIL_OPEN_PREGO);	
		}
		//-------------
		
		if(PetPageActiveController.isGoToEventMarket==true){
			PetPageActiveController.isGoToEventMarket = false;
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_NAVIGATION_PAGE_HIDE);
			Hashtable hts = new Hashtable();
			hts.Add(NavigationController.CURRENT_NAVIGATION_KEY,NavigationStep.PET_PAGE);
			NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_NAVIGATION_PAGE_SHOW,hts);
		}
	}
}
