using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The game's messaging: an observer registers for a notification name, and a posted notification calls the
/// observer's method of that name (with no argument or with the Notification). Observers that have been
/// destroyed are skipped; nothing removes them.
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;

	public static NotificationCenter DefaultCenter {
		get {
			if (defaultCenter == null) {
				defaultCenter = new NotificationCenter ();
			}
			return defaultCenter;
		}
	}

	private class Observer
	{
		public Component component;
		public Component sender;
	}

	private Dictionary<string, List<Observer>> notifications = new Dictionary<string, List<Observer>> ();

	public void AddObserver (Component observer, string name)
	{
		AddObserver (observer, name, null);
	}

	/// <summary>
	/// With a sender, only notifications posted by that sender reach the observer.
	/// </summary>
	public void AddObserver (Component observer, string name, Component sender)
	{
		if (string.IsNullOrEmpty (name)) {
			Debug.Log ("Null name specified for notification in AddObserver.");
			return;
		}
		List<Observer> observers;
		if (!notifications.TryGetValue (name, out observers)) {
			observers = new List<Observer> ();
			notifications [name] = observers;
		}
		if (!observers.Exists (o => o.component == observer && o.sender == sender)) {
			observers.Add (new Observer { component = observer, sender = sender });
		}
	}

	public void PostNotification (Component aSender, string aName)
	{
		PostNotification (new Notification (aSender, aName));
	}

	public void PostNotification (Component aSender, string aName, Hashtable aData)
	{
		PostNotification (new Notification (aSender, aName, aData));
	}

	public void PostNotification (Notification aNotification)
	{
		if (string.IsNullOrEmpty (aNotification.name)) {
			Debug.Log ("Null name sent to PostNotification.");
			return;
		}
		List<Observer> observers;
		if (!notifications.TryGetValue (aNotification.name, out observers)) {
			return;
		}
		foreach (Observer observer in observers.ToArray ()) {
			if (observer.component == null) {
				continue;
			}
			if (observer.sender != null && observer.sender != aNotification.sender) {
				continue;
			}
			observer.component.SendMessage (aNotification.name, aNotification, SendMessageOptions.DontRequireReceiver);
		}
	}
}
