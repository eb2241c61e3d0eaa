using UnityEngine;

public class MagnetTrigger : MonoBehaviour
{
    Magnet coinScript;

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
        if(other.gameObject.name == "Coin")
        {
            // Assumes every object named "Coin" has a Magnet component, otherwise this throws.
            coinScript = other.gameObject.GetComponent<Magnet>();
            coinScript.Suck();
        }
    }
}
