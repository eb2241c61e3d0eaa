/*
 * Draws the current guide step on screen. Awake registers this instance as the guide service's UI
 * manager and fetches the service. Start caches child transforms by position: child 0 holds hint
 * icons, child 1 coach labels and child 4 effects, so the hierarchy order matters. TryShowGuide
 * first clears all guide UI and restores normal play. It then either pauses the game and shows a
 * conversation label, or shows a hint icon and sets up a slow-down or a fade depending on the
 * step's input name.
 */
using UnityEngine;
using Holoville.HOTween;

public class NewbieGuideUIManager : MonoBehaviour, INewbieGuideUIManager
{
    private Transform hintTrans;
    private Transform coachParentTrans;
    private Transform effectParentTrans;
    private Transform descTrans;

    private INewbieGuideService guideService;

    private static NewbieGuideUIManager _sharedInstance;
    /// <summary>
    /// Holds the clockScale tween so that CloseAllUIVissionEffect can kill it before setting
    /// clockScale back to 1.
    /// </summary>
    Tweener TurnClockScaleToSlow;
    void Awake()
    {
        // TryShowGuide uses the transforms cached in Start, so it relies on Start having run.
        _sharedInstance = this;
        NewbieGuideService.newbieGuideUIManager = _sharedInstance;

        guideService = JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService();
    }

    // Use this for initialization
    void Start()
    {
        hintTrans = transform.GetChild(0);
        coachParentTrans = transform.GetChild(1);
        effectParentTrans = transform.GetChild(4);
    }

    public void TryShowGuide()
    {
        int index = guideService.GetGuideIndex();
        int step = guideService.GetGuideStep();

        // Clearing first means every call starts from an empty UI, and when index is -1 the UI is
        // simply left cleared.
        CloseAllUIVissionEffect();

        if (index == -1)
            return;

        NewbieGuideStepData stepData = guideService.GetGuideStepData();
        int conversationIndex = guideService.GetConversationIndex();

        // Only the lines before the last one are drawn as labels. With 3 lines, indices 0 and 1
        // show a label, and at index 2 the hint branch runs instead.
        if (stepData.HasConversation == true && conversationIndex < stepData.conversation.Length - 1)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_PAUSE_GAME);


            // coachConversationIndex picks which coach child under child 1 shows each line.
            coachParentTrans.GetChild(stepData.coachConversationIndex[conversationIndex]).GetComponent<UILabel>().text = stepData.conversation[conversationIndex];
            coachParentTrans.GetChild(stepData.coachConversationIndex[conversationIndex]).gameObject.SetActive(true);

        }
        else
        {
            CheckPauseGameStatus(stepData);

            GameObject iconObj = hintTrans.GetChild(stepData.guideIconIndex).gameObject;
            iconObj.transform.localPosition = stepData.guideIconPositon;
            iconObj.SetActive(true);

            // Children 1 and 2 of the icon show the description. When there is no description,
            // icon 0's children are left as they were and every other icon's are hidden.
            if (stepData.guideDesc != string.Empty)
            {
                iconObj.transform.GetChild(1).gameObject.SetActive(true);
                iconObj.transform.GetChild(2).gameObject.SetActive(true);
                iconObj.transform.GetChild(1).GetComponent<UILabel>().text = stepData.guideDesc;
            }
            else if (stepData.guideIconIndex != 0)
            {
                iconObj.transform.GetChild(1).gameObject.SetActive(false);
                iconObj.transform.GetChild(2).gameObject.SetActive(false);
            }
        }
    }

    private void CloseAllConversation()
    {
        for (int i = 0; i < coachParentTrans.childCount; i++)
        {
            if (coachParentTrans.GetChild(i).gameObject.activeSelf)
            {
                coachParentTrans.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    private void CloseAllHint()
    {
        for (int i = 0; i < hintTrans.childCount; i++)
        {
            if (hintTrans.GetChild(i).gameObject.activeSelf)
            {
                hintTrans.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    private void CloseAllEffect()
    {
        if (effectParentTrans.childCount > 0)
        {
            for (int i = 0; i < effectParentTrans.childCount; i++)
            {
                // Destroy takes effect at the end of the frame, so childCount does not change
                // during the loop. DetachChildren then unparents the children at once.
                Destroy(effectParentTrans.GetChild(i).gameObject);
            }
        }

        effectParentTrans.DetachChildren();
    }

    private void CloseAllUIVissionEffect()
    {
        // Resumes the game, ends any slow-down and restarts player movement before anything new is
        // shown.
        NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_RETURN_GAME);
        if (TurnClockScaleToSlow != null)
        {
            TurnClockScaleToSlow.Kill();
        }
        Player.sharedPlayer().clockScale = 1f;
        Player.sharedPlayer().basicMovement.ReStartMove();
        CloseAllConversation();
        CloseAllHint();
        CloseAllEffect();
    }

    private void CheckPauseGameStatus(NewbieGuideStepData guideStepData)
    {
        int introType = -1;

        // The four slice names map to intro types 0 to 3, "PlainDesc" maps to 99 and any other
        // name to -1. The result is passed to Player.SetIntroType.
        if (guideStepData.inputName == "LeftSlice")
        {
            introType = 0;
        }
        else if (guideStepData.inputName == "RightSlice")
        {
            introType = 1;
        }
        else if (guideStepData.inputName == "UpSlice")
        {
            introType = 2;
        }
        else if (guideStepData.inputName == "DownSlice")
        {
            introType = 3;
        }
        else if (guideStepData.inputName == "PlainDesc")
        {
            introType = 99;
        }

        Player.sharedPlayer().SetIntroType(introType);


        if (introType != -1 && introType != 99)
        {
            // Tweens the player's clockScale to 0.05 with a duration of 0 while a slice hint is
            // shown.
            TurnClockScaleToSlow = HOTween.To(Player.sharedPlayer(), 0, new TweenParms().Prop("clockScale", 0.05f));
        }
        else if (introType == 99)
        {

            // Starting the coroutine by its string name means the name must match the method name
            // exactly.
            StartCoroutine("DelayTweenPlainDesc");

        }
        else
        {

            NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_RETURN_GAME);
        }

    }


    System.Collections.IEnumerator DelayTweenPlainDesc()
    {
        // Child 5 of the hint root is set back to full alpha, waits 1 second and then fades out
        // over 1 second, so each showing starts fully visible.
        hintTrans.GetChild(5).GetChild(1).GetComponent<UILabel>().alpha = 1f;
        hintTrans.GetChild(5).GetChild(2).GetChild(0).GetComponent<UISprite>().alpha = 1f;
        hintTrans.GetChild(5).GetChild(2).GetChild(1).GetComponent<UISprite>().alpha = 1f;

        yield return new WaitForSeconds(1f);
        HOTween.To(hintTrans.GetChild(5).GetChild(1).GetComponent<UILabel>(), 1f, new TweenParms().Prop("alpha", 0f));
        HOTween.To(hintTrans.GetChild(5).GetChild(2).GetChild(0).GetComponent<UISprite>(), 1f, new TweenParms().Prop("alpha", 0f));
        HOTween.To(hintTrans.GetChild(5).GetChild(2).GetChild(1).GetComponent<UISprite>(), 1f, new TweenParms().Prop("alpha", 0f));
        yield return null;

    }

}
