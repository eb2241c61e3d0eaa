using UnityEngine;

/// <summary>
/// Added to the player in Player.Awake; no script calls into it.
/// </summary>
public class RoadChanger : MonoBehaviour {
}
