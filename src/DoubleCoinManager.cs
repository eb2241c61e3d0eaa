using UnityEngine;

/// <summary>
/// The double-coin timer on the player: GetDuration is the time since the effect started, or -1
/// while it is off.
/// </summary>
public class DoubleCoinManager : MonoBehaviour {
	private float duration = -1f;

	public float GetDuration() {
		return duration;
	}
}
