using UnityEngine;

/// <summary>
/// Marks a special road section the player enters and leaves (Player.GoInToSpecialRoad /
/// ExitSpecialRoad hand it to BasicMovement).
/// </summary>
public class SpecialRoadPath : MonoBehaviour {
}
