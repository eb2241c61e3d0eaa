/*
 * Trigger that sets the player's road-following speed to 25 whenever the object named
 * PlayerNoumenon enters it.
 */
using UnityEngine;

public class SpeedResetter : MonoBehaviour 
{
    void Start ()
    {
        
    }
    
    void Update ()
    {
        
    }
    
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon")
            Player.sharedPlayer().roadFollower.speed = 25;
    }
}
