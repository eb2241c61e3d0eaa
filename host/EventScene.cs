// The home scene's event detail page: its detail view, the view before the player starts the event, and the two buttons
// (EventDetailButton under the page's controller) that move between them.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void EventDetailPage(GameObject root)
		{
			GameObject page = MakeInactive("EventDetailPage", root.transform);
			EventDetailActiveController detail = page.AddComponent<EventDetailActiveController>();
			detail.normalView = Make("Detail", page.transform);
			detail.preGoView = MakeInactive("PreGo", page.transform);
			page.SetActive(true);
			Button("StartEventButton", page.transform, null, "StartEventGame", typeof(EventDetailButton));
			Button("ReturnButton", page.transform, null, "ReturnToNormal", typeof(EventDetailButton));
		}
	}
}
