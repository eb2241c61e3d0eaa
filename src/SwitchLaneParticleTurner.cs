using UnityEngine;

/// <summary>
/// The lane-change effects of a character model; while the runner is invincible the model blinks: its renderers
/// turn off and on every blinkInterval seconds until EndBlink.
/// </summary>
public class SwitchLaneParticleTurner : MonoBehaviour {
	public float blinkInterval;
	bool blinking;
	float blinkTime;

	public void StartBlink() {
		blinking = true;
		blinkTime = 0;
	}

	public void EndBlink() {
		blinking = false;
		Show(true);
	}

	void Update() {
		if (blinking) {
			blinkTime += Time.deltaTime;
			Show((int)(blinkTime / blinkInterval) % 2 == 0);
		}
	}

	void Show(bool visible) {
		foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true)) {
			renderer.enabled = visible;
		}
	}
}
