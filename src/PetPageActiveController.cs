using UnityEngine;

/// <summary>
/// The pet page. isGoToEventMarket is set when the event market was opened from the pet page, so
/// closing the market goes back to the pet page.
/// </summary>
public class PetPageActiveController : MonoBehaviour
{
	public static bool isGoToEventMarket = false;
}
