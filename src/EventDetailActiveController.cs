using UnityEngine;

/// <summary>
/// The event detail page. eventDetailStep is PRE_GO while the player is about to start the event,
/// so closing a page opened from there goes back to that step.
/// </summary>
public class EventDetailActiveController : MonoBehaviour
{
	public static EventDetailStep eventDetailStep = EventDetailStep.NORMAL;
	// The detail view, and the view shown while the player is about to start the event.
	public GameObject normalView;
	public GameObject preGoView;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.UI_EVENT_DETAIL_OPEN_PREGO);
	}

	public void StartEventGame ()
	{
		PreGoShow ();
	}

	void PreGoShow ()
	{
		eventDetailStep = EventDetailStep.PRE_GO;
		normalView.SetActive (false);
		preGoView.SetActive (true);
	}

	/// <summary>
	/// Back to the view before the player chose to start the event.
	/// </summary>
	public void ReturnToNormal ()
	{
		eventDetailStep = EventDetailStep.NORMAL;
		preGoView.SetActive (false);
		normalView.SetActive (true);
	}
}
