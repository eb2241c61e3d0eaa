/// <summary>
/// Shows the announcement panel, which is the first child of this object, when
/// UI_SYSTEM_ANNOUNCEMENT_SHOW is posted. Hiding it lowers the home screen's popup count and posts
/// UI_HOME_CHECK_ALL_POPUP_FINISH.
/// </summary>
public class SystemAnnouncementController : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Key under which the posted notification's data holds the announcement text.
    /// </summary>
    public static string ANNOUNCE_TEXT_KEY = "ANNOUNCE_TEXT_KEY";
    
    private UnityEngine.GameObject announcementPanel; 
    
	// Use this for initialization
	void Start () 
    {
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_SYSTEM_ANNOUNCEMENT_SHOW);
        // The panel is found in Start, so a show notification arriving earlier would find it null.
        this.announcementPanel = this.transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    
    public void SystemAnnouncementHide()
    {
        announcementPanel.SetActive(false);
        HomeControler.popupCount -= 1;
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.UI_HOME_CHECK_ALL_POPUP_FINISH);
    }
    
    public void SystemAnnouncementShow(Notification notif)
    {
        this.announcementPanel.SetActive(true); 
        // The label is reached by fixed indexes: the panel's second child, then that child's
        // second child.
        UILabel label = this.announcementPanel.transform.GetChild(1).GetChild(1).GetComponent<UILabel>();
        
        label.text = notif.data[ANNOUNCE_TEXT_KEY].ToString();
    }
}
