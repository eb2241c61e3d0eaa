using UnityEngine;

/// <summary>
/// Looked up on the player in Player.Awake; no script calls into it.
/// </summary>
public class FeverModeManager : MonoBehaviour {
}
