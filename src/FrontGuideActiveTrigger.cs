using UnityEngine;

public class FrontGuideActiveTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	
	void OnTriggerEnter(Collider other)
	{
		// The name must match exactly; only an object named PlayerNoumenon fires the guide event.
		if (other.gameObject.name == "PlayerNoumenon")
		{
            JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().InputEvent("DoNotPremisson",InputType.SLICE);
		}
	}
	
}
