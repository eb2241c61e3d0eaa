/*
 * Runs when PlayerNoumenon enters the trigger. It gives control back to the player and sets intro
 * type to -1, and the first time the completion flag is found unset in PreviewLabs PlayerPrefs it
 * sends COMPLETE_NEWBIE_GUIDE to both statistics services.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FrontGuideCompleteTrigger : MonoBehaviour {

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
			Player.sharedPlayer().isControl = true;
			Player.sharedPlayer().SetIntroType(-1);

			// Control and intro type are reset on every entry, but later entries return here, so
			// the event is sent only while the saved flag is still false.
			if (!PreviewLabs.PlayerPrefs.GetBool("UPDATE_COMPLETE_NEWBIE_GUIDE_OVER_KEY"))
			{
				PreviewLabs.PlayerPrefs.SetBool("UPDATE_COMPLETE_NEWBIE_GUIDE_OVER_KEY", true);
			}
			else
			{
				return;
			}
			
			IList<string> eventList = new List<string>();
			JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent("COMPLETE_NEWBIE_GUIDE", eventList);
			JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent("COMPLETE_NEWBIE_GUIDE", eventList);
		}
	}
}
