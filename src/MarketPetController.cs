using UnityEngine;

/// <summary>
/// The pet shop's state that the shop's result page reads: PET_TYPE set means what was drawn was
/// already owned and levelled up instead, which the result page tells; the other shops clear it.
/// </summary>
public class MarketPetController : MonoBehaviour
{
	public static bool PET_TYPE = false;
}
