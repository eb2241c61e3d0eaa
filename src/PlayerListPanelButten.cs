/*
 * Handles a team-slot button click, taking the slot number from the GameObject's name. A locked
 * slot pops a message placed by navigation step and slot. An unlocked slot is stored in
 * PlayerListDisplay.cardButtonNumber, labels the panel header, and triggers notifications to show
 * and refresh the player list.
 */
using UnityEngine;
using System.Collections;

public class PlayerListPanelButten : MonoBehaviour {
	// Use this for initialization
	public UnityEngine.GameObject PlayerListPanel ;
	int buttonNumber;

	void Start () {
		// A panel set in the Inspector is kept; otherwise it is looked up by name once at start.
		if(PlayerListPanel == null){
				PlayerListPanel = GameObject.Find("PlayerListPanel");
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	//监听函数	
	void ClickThis(){
		 // The object name must parse as an integer such as 1, or int.Parse throws before the lock
		 // check.
		 buttonNumber = int.Parse(gameObject.name);
		 bool isUnlock = ServiceFactory.SharedFactory.GetLineUpService().GetSlotStatusIsUnLock(buttonNumber);
         if (isUnlock == false) { //被锁了无法操作
             Debug.Log("go in there?");
             Hashtable data = new Hashtable();
                
              // Slot 1 gets one message and every other locked slot the other, shown at
              // (-100,-250) on the event detail page or (-100,-210) on the push map page.
              if(NavigationController.GetCurrentNavigationStatus().navigationStep == NavigationStep.EVENT_DETAIL_PAGE){
                      Vector3 popPosition = new Vector3(-100,-250,0);
                      if(buttonNumber == 1){
                                ConmonPop.passShowSimpleMessage(this,popPosition,"获得白银徽章解锁",true);} 

						  else{
                                ConmonPop.passShowSimpleMessage(this,popPosition,"获得黄金徽章解锁",true);}

              }else if(NavigationController.GetCurrentNavigationStatus().navigationStep == NavigationStep.PUSH_MAP_PAGE){

                      Vector3 popPosition = new Vector3(-100,-210,0);
                      if(buttonNumber == 1){
                                ConmonPop.passShowSimpleMessage(this,popPosition,"获得白银徽章解锁",true);} 

					else{
                                ConmonPop.passShowSimpleMessage(this,popPosition,"获得黄金徽章解锁",true);}

              }else{

						// On other pages the slot sets the position: 1 at (0,155), any other at
						// (190,155).
						if(buttonNumber == 1){
								Vector3 popPosition = new Vector3(0,155,0);
								ConmonPop.passShowSimpleMessage(this,popPosition,"获得白银徽章解锁",true);}

                else{
						Vector3 popPosition = new Vector3(190,155,0);
                        ConmonPop.passShowSimpleMessage(this,popPosition,"获得黄金徽章解锁",true);}
				}
             return;
         }

		 // Set before both notifications are posted, so their listeners read this slot.
		 PlayerListDisplay.cardButtonNumber = buttonNumber;
		 ChangeCardNumber(buttonNumber);
         NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_TEAM_LIST_SHOW);
         NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_REFRESH_PLAYER_LIST);
	}
	
	/// <summary>
	/// Maps slots 0 to 2 to a sprite and a 1-based label, e.g. 1 gives Select_II and "2"; any other
	/// index leaves both empty.
	/// </summary>
	private void ChangeCardNumber(int index){
			string spriteText = string.Empty ;
			string numberText = string.Empty ;
			if(index == 0){
					spriteText = "Select_I";
					numberText = "1";
			}
			else if(index == 1){
					spriteText = "Select_II";
					numberText = "2";
			}
			else if(index == 2){
					spriteText = "Select_III";
					numberText = "3";
			}
			UISprite numberSprite = PlayerListPanel.transform.GetChild(0).GetChild(0).GetComponent<UISprite>();
			numberSprite.spriteName = spriteText;
			UILabel numberLabel = PlayerListPanel.transform.GetChild(0).GetChild(1).GetComponent<UILabel>();
			numberLabel.text = numberText;
	}	
}
