/*
 * When PlayerNoumenon enters this trigger while a guide is active, meaning the index is not -1,
 * the player's movement is paused if the current step waits for a left, right, up or down slice.
 * Steps named PlainDesc or DoNotPremisson leave movement running.
 */
using UnityEngine;

public class FrontGuideStopTrigger : MonoBehaviour {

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
            if (JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() == -1)
            {
                return;
            }
            NewbieGuideStepData stepData = JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideStepData();

            if (stepData.inputName == "LeftSlice" ||
                stepData.inputName == "RightSlice" ||
                stepData.inputName == "UpSlice" ||
                stepData.inputName == "DownSlice")
            {
                Player.sharedPlayer().basicMovement.PauseMove();
            }

        }
    }
}
