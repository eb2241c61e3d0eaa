using UnityEngine;
using System.Collections;

/// <summary>
/// A message posted through the NotificationCenter: who posted it, its name (the observer's method name) and its data.
/// </summary>
public class Notification
{
	public Component sender;
	public string name;
	public Hashtable data;

	public Notification (Component aSender, string aName)
	{
		sender = aSender;
		name = aName;
	}

	public Notification (Component aSender, string aName, Hashtable aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
