using UnityEngine;

public class LeftRightFreezer : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon")
        {
            // Sideways movement stays frozen after leaving, since nothing here unfreezes it.
            Player.sharedPlayer().setFreezeLeftRight(true);
        }
    }
}
