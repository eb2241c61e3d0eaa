
/// <summary>
/// Claims a friend mail: it finds the mail by an ID read from the parent object's name, removes it,
/// asks listeners to refresh the list, then logs an event and shows a sound and popup.
/// </summary>
public class ReceiveFriendMail : UnityEngine.MonoBehaviour
{
    IMailService mailService;
    
	// Use this for initialization
	void Start ()
    {
        // mailService is set only here, so Start must run before ReceiveMail.
        this.mailService = ServiceFactory.SharedFactory.GetMailService();
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
    
    public void ReceiveMail()
    {
        // The parent must be named with the integer mail ID, or int.Parse throws.
        int mailID = int.Parse(this.transform.parent.name);
        FriendMail friendMail = this.mailService.GetFriendMail(mailID);
        
        this.mailService.RemoveFriendMail(friendMail);
        
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_REFRESH_FRIEND_MAIL_LIST);
        
        FlurryAgent.logEvent("MAIL_FLURRY_AGENT_RECEIVE_SYSTEM_MAIL", null, false);
        UnityEngine.Vector3 showPos = new UnityEngine.Vector3(0, 0, 0);
		UIAudioController.sharedUIAudio().PushMapGetRewardAudio.Play();
        ConmonPop.passShowSimpleMessage(this, showPos, "领取成功", true);
    }
}
