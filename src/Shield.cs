using UnityEngine;

/// <summary>
/// The player's shield. A crash it takes in the player's place uses it up.
/// </summary>
public class Shield : MonoBehaviour {

	public void OnShieldCrashed() {
		gameObject.SetActive(false);
	}
}
