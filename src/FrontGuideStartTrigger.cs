/*
 * Starts the StartGame guide when PlayerNoumenon enters the trigger. If the guide service reports
 * it has not occurred yet, this sets the guide index, calls BanGuideOccurrence and sends
 * ENTER_NEWBIE_GUIDE to both statistics services. On every entry, player control is switched off
 * while the current guide index equals StartGame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FrontGuideStartTrigger : MonoBehaviour {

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
            if(!JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().IsGuideOccured((int)GuideType.StartGame))
            {
                JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().SetGuideIndex((int)GuideType.StartGame);
                // Called right after the index is set, before the index check below, so the check
                // sees StartGame on this first entry.
                JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().BanGuideOccurrence((int)GuideType.StartGame);
                IList<string> eventList = new List<string>();
                JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent("ENTER_NEWBIE_GUIDE", eventList);
                JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent("ENTER_NEWBIE_GUIDE", eventList);
            }
            
            // Runs on every entry, not only the first, so re-entering while StartGame is still the
            // index takes control away again.
            if (JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() == (int)GuideType.StartGame)
            {
                Player.sharedPlayer().isControl = false;
            }
        }
    }
}
