/*
 * Keeps this object's local y one unit below the player's local y, leaving x and z unchanged.
 */
using UnityEngine;

public class TianguangHeight : MonoBehaviour 
{
	void Start () 
    {
	
	}
	
	void Update () 
    {
        // Holds the last height when no player exists or during its die animation.
        if (Player.sharedPlayer() != null && !Player.sharedPlayer().inDieAnimation)
            transform.localPosition = new Vector3(transform.localPosition.x, Player.sharedPlayer().transform.localPosition.y - 1.0f, transform.localPosition.z);
	}
}
