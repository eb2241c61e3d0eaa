/*
 * Drives several popups found by child index under one object: a queued message pop at child 0, a
 * brief floating tip at child 1, a notice at child 2, a confirm dialog at child 5 and a
 * different-account prompt. Message text waits in a static queue that GeneralPop fills and
 * GeneralPopClose drains, posting UI_HOME_CHECK_ALL_POPUP_FINISH once it empties. The floating tip
 * is requested with passShowSimpleMessage and read back by SimplePanelShow, which scales and fades
 * it with HOTween tweens until SimplePanelActualHide hides it. Start has to run first, as it
 * caches the tip panel and the static object handle.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using System.Collections.Generic;


public class ConmonPop : MonoBehaviour {

	private GameObject simplePanel; //全局闲提示module

	public static string SIMPLE_MESSAGE_KEY = "SIMPLE_MESSAGE_KEY";
	public static string SIMPLE_IS_LOCAL_KEY = "SIMPLE_IS_LOCAL_KEY";
	public static string SIMPLE_MESSAGE_VECTOR3_KEY = "SIMPLE_MESSAGE_VECTOR3_KEY";
	public static string GENERAL_MESSAGE_KEY = "GENERAL_MESSAGE_KEY";

	/// <summary>
	/// Static, so every instance shares one queue; the head is the message on screen and later ones
	/// wait their turn.
	/// </summary>
	private static LinkedList<string> messages = new LinkedList<string>();

	public static int GetMessageCount(){
		return messages.Count;
	}

	//tweener
	private Tweener tweenlabel;
	private Tweener tweenBG;

	// Use this for initialization
	public static ConmonPop _Instance;
	/// <summary>
	/// simplePanel is taken as the second child, so the scene's child order has to match the
	/// indices used throughout.
	/// </summary>
	void Start () {
		_Instance = this;
		
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_GENERAL_POP); //通用提示
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_GENERAL_POP_SIMPLE); //通用提示
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_CONTROL_POP_CONTROLLER); //通用提示
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_SIMPLE_PANEL_SHOW); //通用小提示
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_SDK_DIF_ACCOUNT);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_GENERAL_NOTICE_SHOW);  //通用广播

		simplePanel = transform.GetChild(1).gameObject;
		thisObj = this.gameObject;
	}

	//关闭panel后
	public void SimplePanelActualHide(){
		tweenlabel = null;
		tweenBG = null;
		simplePanel.SetActive(false);
	}

	void Update () {

	}

	public void SDKDifferentCountShow(){
		transform.FindChild("DiffAcount_N").GetChild(0).gameObject.SetActive(true);
	}

	public void DiffAccount_Login(){
		MsdkService.SharedMsdkService.DiffAccount_UseLogin();

		transform.FindChild("DiffAcount_N").GetChild(0).gameObject.SetActive(false);
	}

	public void DiffAccount_Local(){
		MsdkService.SharedMsdkService.DiffAccount_UseLocal();
		
		transform.FindChild("DiffAcount_N").GetChild(0).gameObject.SetActive(false);
	}

	public void ControlPopController(){
		if(!transform.GetChild(0).gameObject.activeSelf){
			transform.GetChild(0).gameObject.SetActive(true);
		}else{
			transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Call only while a message is queued, since RemoveFirst on an empty LinkedList throws. With
	/// [A, B] queued, one call leaves [B] and shows B; the next empties the queue, hides the pop
	/// and posts the finish notification.
	/// </summary>
	public void GeneralPopClose(){
		messages.RemoveFirst();
		if(messages.Count == 0){
			transform.GetChild(0).gameObject.SetActive(false);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_HOME_CHECK_ALL_POPUP_FINISH); 
		}else{
			GameObject popController =  transform.GetChild(0).gameObject;
			popController.transform.GetChild(0).GetComponent<UILabel>().text = messages.First.Value;
		}
	}

	public static GameObject thisObj;
	public static void GeneralPopCloseInPushMap(){
		// Hides the pop and drops its queued messages with it, so the next message shows again.
		thisObj.transform.GetChild(0).gameObject.SetActive(false);
		messages.Clear();
	}

	public delegate void EnSureClicle();
	public EnSureClicle ensureClicle;

	//有障碍物的提示
	public void GeneralPopHaveEnsure(string tipText,EnSureClicle ensureCallBack){
		ensureClicle = ensureCallBack;

		transform.GetChild(5).GetChild(0).gameObject.SetActive(true);
		transform.GetChild(5).GetChild(0).GetChild(0).GetComponent<UILabel>().text =  tipText;
	}

	public void EnsureClicle(){
		transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
		if(ensureClicle != null){
			ensureClicle();
		}
	}

	public void CancleClicle(){
		transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
	}		

	public void GeneralPopSimple(){
		GeneralPop (null);
	}

	//PLEASE_BE_PATIENT
	public void GeneralPop (Notification notif){
		if (notif != null && notif.data != null) {
			messages.AddLast(notif.data[GENERAL_MESSAGE_KEY].ToString());
		} else {
			messages.AddLast("官人别急嘛，还没做完...");
		}
		if (messages.Count == 1) {
			GameObject popController = transform.GetChild (0).gameObject;
			if (notif != null && notif.data != null) {
				popController.transform.GetChild (0).GetComponent<UILabel> ().text = notif.data [GENERAL_MESSAGE_KEY].ToString (); //别急嘛
			} else {
				popController.transform.GetChild (0).GetComponent<UILabel> ().text = "官人别急嘛，还没做完...";
			}
			if (!popController.activeSelf) {
				popController.SetActive (true);
			} else {
				popController.SetActive (false);
			}

		}
	}

	//小提示
	public static void passShowSimpleMessage (Component sender, Vector3 position, string simpleMessage, bool isLocal = true) {
		Hashtable extraInfo = new Hashtable ();
		extraInfo.Add (SIMPLE_MESSAGE_KEY, simpleMessage);
		extraInfo.Add (SIMPLE_MESSAGE_VECTOR3_KEY, position);
		extraInfo.Add (SIMPLE_IS_LOCAL_KEY, isLocal);
		NotificationCenter.DefaultCenter.PostNotification (sender, NotificationConstant.UI_SIMPLE_PANEL_SHOW, extraInfo);
	}

	/// <summary>
	/// Needs all three keys that passShowSimpleMessage packs, since a missing position or flag
	/// fails its unboxing cast. Alpha and scale are reset first, so a tip arriving mid-fade starts
	/// again from full view.
	/// </summary>
	public void SimplePanelShow(Notification notif){
		simplePanel.SetActive(true);
		
		simplePanel.transform.GetChild(0).GetChild(0).transform.GetComponent<UILabel>().alpha = 1;
		simplePanel.transform.GetChild(0).GetChild(1).transform.GetComponent<UISprite>().alpha = 1;
		
		simplePanel.transform.GetChild(0).GetChild(0).transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		simplePanel.transform.GetChild(0).GetChild(1).transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

		Vector3 showPosition = (Vector3)notif.data [SIMPLE_MESSAGE_VECTOR3_KEY];
		bool isLocal = (bool)notif.data [SIMPLE_IS_LOCAL_KEY];
		// transform.GetChild(1) is simplePanel, so this moves the child holding both label and
		// sprite; isLocal picks parent-relative or world coordinates.
		if (isLocal) {
			transform.GetChild (1).GetChild (0).transform.localPosition = showPosition;
		} else {
			transform.GetChild (1).GetChild (0).transform.position = showPosition;
		}
		simplePanel.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = notif.data[SIMPLE_MESSAGE_KEY].ToString();
		// The backing sprite is sized from the label just filled: a 300 by 40 label gives a 251 by
		// 52 sprite.
		simplePanel.transform.GetChild(0).GetChild(1).GetComponent<UISprite>().width = simplePanel.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().width - 49;
		simplePanel.transform.GetChild(0).GetChild(1).GetComponent<UISprite>().height = simplePanel.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().height + 12;

		UILabel label = simplePanel.transform.GetChild(0).GetChild(0).transform.GetComponent<UILabel>();
		UISprite image = simplePanel.transform.GetChild(0).GetChild(1).transform.GetComponent<UISprite>();

		// Both fields are set and cleared together, so checking one covers both; they hold the
		// fade tweens assigned last.
		if(tweenlabel != null){
			tweenlabel.Kill();
			tweenBG.Kill();
		}
		
		// Label grows from 0.4 to 0.5 and sprite from 0.8 to 1 over 0.2 s; these references are
		// overwritten just below.
		tweenlabel = HOTween.To(label.transform, 0.2f,new TweenParms().
		                        Prop("localScale",new Vector3(0.5f, 0.5f, 0.5f ),false).Ease(EaseType.Linear));
		tweenBG = HOTween.To(image.transform, 0.2f,new TweenParms().
		                     Prop("localScale",Vector3.one,false).Ease(EaseType.Linear));
		
		// Both fade to alpha 0 over 0.5 s after a 1 s delay, so the tip is gone about 1.5 s after
		// it appears; the label fade then calls SimplePanelActualHide.
		tweenlabel = HOTween.To(label, 0.5f,new TweenParms().
		                        Prop("alpha",0,false).Ease(EaseType.Linear).Delay(1).OnComplete(SimplePanelActualHide));
		tweenBG = HOTween.To(image, 0.5f,new TweenParms().
		                     Prop("alpha",0,false).Ease(EaseType.Linear).Delay(1));
		
	}


	public void GeneralNoticeShow(Notification notif){
		if(notif == null || notif.data == null){
			return;
		}

		string noticeContent = notif.data[GENERAL_MESSAGE_KEY].ToString();

		transform.GetChild(2).GetChild(1).GetChild(1).GetComponent<UILabel>().text = noticeContent;
		transform.GetChild(2).gameObject.SetActive(true);

	}

	/// <summary>
	/// Lowers HomeControler.popupCount by one per close, then posts the finish check before the
	/// system mail notification.
	/// </summary>
	public void GeneralNoticeHide(){
		transform.GetChild(2).gameObject.SetActive(false);
		HomeControler.popupCount -= 1;
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_HOME_CHECK_ALL_POPUP_FINISH); 
		NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_HOME_SYSTEM_MAIL_SHOW); 
	}
}
