using UnityEngine;

public class FishFarHide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "PlayerNoumenon")
        {
            // Only posts the notification; listeners decide what hiding the far fish means.
            NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_ON_HIDE_FISH_FAR);
        }
    }
}
