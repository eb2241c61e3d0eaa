/*
 * When the object named PlayerNoumenon enters this trigger, starts the BasicMovement on the fish's
 * parent at the player's road speed scaled by playerSpeedRatio.
 */
using UnityEngine;

public class FishEnabler : MonoBehaviour
{
    public GameObject fishRoadFollower;
    private RoadFollower roadFollower;
    public float playerSpeedRatio = 1f;

	// Use this for initialization
	void Awake ()
    {
        // Index 2 is the parent's third child; GetChild throws if fewer exist.
        transform.parent.GetChild(2).gameObject.SetActive(false);
	}

    void Start()
    {
        roadFollower = fishRoadFollower.GetComponent<RoadFollower>();
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "PlayerNoumenon")
        {
            roadFollower.transform.parent.GetComponent<BasicMovement>().StartMove(Player.sharedPlayer().roadFollower.speed * playerSpeedRatio, false);
        }
    }
}
