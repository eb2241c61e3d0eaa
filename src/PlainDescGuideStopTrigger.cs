using UnityEngine;

public class PlainDescGuideStopTrigger : MonoBehaviour
{
    
    // Use this for initialization
    void Start ()
    {
        
    }
    
    // Update is called once per frame
    void Update ()
    {
        
    }

    /// <summary>
    /// Only an object named "PlayerNoumenon" counts. A step waiting for "PlainDesc" of type SLICE
    /// advances.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon") {
            JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().InputEvent("PlainDesc", InputType.SLICE);
        }

    }
}
