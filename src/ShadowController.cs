using UnityEngine;

/// <summary>
/// The shadow under a character model (child 0 of the model): on for the running character, off for a preview.
/// </summary>
public class ShadowController : MonoBehaviour {
}
