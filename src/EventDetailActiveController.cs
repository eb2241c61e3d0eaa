using UnityEngine;

/// <summary>
/// The event detail page. eventDetailStep is PRE_GO while the player is about to start the event,
/// so closing a page opened from there goes back to that step.
/// </summary>
public class EventDetailActiveController : MonoBehaviour
{
	public static EventDetailStep eventDetailStep = EventDetailStep.NORMAL;
}
