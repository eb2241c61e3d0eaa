/*
 * Sets an icon's alpha from the player's flight energy on each frame while the player is flying.
 */
using UnityEngine;

 

public class FlyEnergyUI : MonoBehaviour
{
    IconCutOffBlendModifier modifier;
    FlightStatus flightStatus;
	// Use this for initialization
	void Start () {
        modifier = GetComponent<IconCutOffBlendModifier>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Player.sharedPlayer() !=null && Player.sharedPlayer().isFlight)
        {
            // FlightStatus is fetched once, on the first flying frame, and then reused. Outside
            // flight the alpha keeps its last value.
            if(flightStatus == null)
            {
                flightStatus = Player.sharedPlayer().GetComponent<FlightStatus>();
            }
            modifier.alpha = flightStatus.GetFlightEnergy();
        }
	}
}
