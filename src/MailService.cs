/*
 * Loads the friend mails once, when the service is built, then works on that in-memory list and
 * writes the whole list back as JSON after every change. Mails leave through RemoveFriendMail,
 * which pays the gift, and come in through AddMailGift with an id one above the largest. System
 * mail calls give empty results, zero or null.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The mailbox, kept in the prefs. Taking a friend mail out of it collects the mail's gift.
/// There is no mail server here, so no system mail arrives; AddMailGift puts a gift mail in.
/// </summary>
public class MailService : IMailService
{
	public static string FRIEND_MAILS_KEY = "FRIEND_MAILS_KEY";

	private List<FriendMail> friendMails;

	public MailService ()
	{
		string saved = PreviewLabs.PlayerPrefs.GetString (FRIEND_MAILS_KEY);
		// Missing or empty saved text gives an empty mailbox.
		friendMails = string.IsNullOrEmpty (saved) ? new List<FriendMail> () : JsonMapper.ToObject<List<FriendMail>> (saved);
	}

	private void Save ()
	{
		PreviewLabs.PlayerPrefs.SetString (FRIEND_MAILS_KEY, JsonMapper.ToJson (friendMails));
	}

	public IList<FriendMail> GetFriendMails ()
	{
		// Returns the service's own list, not a copy.
		return friendMails;
	}

	public IList<SystemMail> GetSystemMails ()
	{
		return new List<SystemMail> ();
	}

	public void RemoveFriendMail (FriendMail friendMail)
	{
		// The gift is collected only when the mail was in the list, so removing the same mail
		// twice pays it once.
		if (friendMails.Remove (friendMail)) {
			ServiceFactory.SharedFactory.GetRewardService ().CollectReward (friendMail.giftType, friendMail.giftCount);
			Save ();
		}
	}

	public void RemoveAllFriendMail ()
	{
		// Loops over a copy because each removal changes the list, and changing a List while
		// looping over it throws.
		foreach (FriendMail friendMail in friendMails.ToArray ()) {
			RemoveFriendMail (friendMail);
		}
	}

	public SystemMail GetSystemMail (int id)
	{
		return null;
	}

	public FriendMail GetFriendMail (int id)
	{
		return friendMails.Find (mail => mail.id == id);
	}

	public void ReceiveAllSystemMail ()
	{
		throw new System.NotSupportedException ();
	}

	public void ReceiveSystemMail (SystemMail systemMail)
	{
		throw new System.NotSupportedException ();
	}

	public void SetNotificationMailIsRead (int id)
	{
		throw new System.NotSupportedException ();
	}

	public bool GetNotificationMailIsRead (int id)
	{
		throw new System.NotSupportedException ();
	}

	public int GetSystemMailNotReadCount ()
	{
		return 0;
	}

	public bool GetSystemMailIsRead (int id)
	{
		throw new System.NotSupportedException ();
	}

	public void SetSystemMailIsRead (int id)
	{
		throw new System.NotSupportedException ();
	}

	public int GetHomeControlerSystemNotificationIsPushComplete ()
	{
		throw new System.NotSupportedException ();
	}

	public void AddMailGift (string name, string giftType, int giftCount)
	{
		FriendMail mail = new FriendMail ();
		foreach (FriendMail old in friendMails) {
			// With saved ids 2 and 5 and a new mail starting at id 0, this loop leaves 5, and the
			// mail gets 6.
			mail.id = System.Math.Max (mail.id, old.id);
		}
		mail.id++;
		mail.name = name;
		mail.description = name;
		mail.giftType = giftType;
		mail.giftCount = giftCount;
		friendMails.Add (mail);
		Save ();
	}
}
