using UnityEngine;

/// <summary>
/// The friend mail list: one row per mail, copied from the hidden first child and named after the
/// mail's id (ReceiveFriendMail reads that name), rebuilt whenever the list changes.
/// </summary>
public class FriendMailPageController : MonoBehaviour
{
	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_REFRESH_FRIEND_MAIL_LIST);
		RefreshFriendMails ();
	}

	void RefreshFriendMails ()
	{
		// Old rows leave the parent at once, since Destroy only takes effect at the end of the frame.
		for (int i = transform.childCount - 1; i > 0; i--) {
			Transform oldRow = transform.GetChild (i);
			Destroy (oldRow.gameObject);
			oldRow.parent = null;
		}
		foreach (FriendMail mail in ServiceFactory.SharedFactory.GetMailService ().GetFriendMails ()) {
			GameObject row = Instantiate (transform.GetChild (0).gameObject);
			row.name = mail.id.ToString ();
			row.transform.parent = transform;
			row.transform.GetChild (0).GetComponent<UILabel> ().text = mail.name + " X" + mail.giftCount;
			row.SetActive (true);
		}
	}
}
