/*
 * Trigger zone that stops the player swimming down while the object named PlayerNoumenon is
 * inside, and allows it again on exit.
 */
using UnityEngine;

public class SwimDownForbidder : MonoBehaviour 
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon")
            Player.sharedPlayer().SetCanSwimDown(false);
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon")
            Player.sharedPlayer().SetCanSwimDown(true);
    }
}
