using UnityEngine;

public class PlainDescGuideTrigger : MonoBehaviour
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
    /// Sends "DoNotPremisson". During a recycle guide, any input that does not match ends that
    /// guide.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon") {
            JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().InputEvent("DoNotPremisson", InputType.SLICE);
        }

    }
}
