using UnityEngine;

/// <summary>
/// The "UIPreLoader" object: its first child is the cover shown while a scene loads.
/// isDownOver tells that the start-up downloads are finished, isLastChallenge that the last game
/// played was a challenge.
/// </summary>
public class UIPreloader : MonoBehaviour
{
	public static bool isDownOver = false;
	public static bool isLastChallenge = false;

	// The start-up loading: the cover stays up while the scene's objects start (one frame), then the downloads that
	// wait for it (the event poll) may begin.
	System.Collections.IEnumerator Start ()
	{
		transform.GetChild (0).gameObject.SetActive (true);
		yield return null;
		transform.GetChild (0).gameObject.SetActive (false);
		isDownOver = true;
	}
}
