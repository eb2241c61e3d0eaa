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
}
