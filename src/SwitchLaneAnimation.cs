using UnityEngine;

/// <summary>
/// The lane-change animation of a character model: on for the running character, off for a preview.
/// </summary>
public class SwitchLaneAnimation : MonoBehaviour {
}
