using UnityEngine;

/// <summary>
/// The runner's flight energy, full (1) at the start: a flight spends it over flightTime seconds of the game clock.
/// </summary>
public class FlightStatus : MonoBehaviour {
	public float flightTime;
	float energy = 1f;

	void Update() {
		Player player = Player.sharedPlayer();
		if (player.isFlight && !player.isPause) {
			energy = Mathf.Max(0f, energy - Player.dt * player.clockScale / flightTime);
		}
	}

	public float GetFlightEnergy() {
		return energy;
	}
}
