/*
 * Shows and hides parts of the in-game HUD in response to notifications. Start subscribes to eight
 * UI notifications and caches child objects by index, so every show/hide method needs Start to
 * have run first. The score, coin and beishouController group toggles together and is left alone
 * in challenge mode. The top-left group, which includes the pause panel, always toggles and also
 * switches challengePlayingUi in challenge mode.
 */
using UnityEngine;

public class BossPlayingUiOutorInScreen : MonoBehaviour
{
    GameObject scoreAnchor;
    GameObject coinAnchor;
    GameObject beishouController;
    GameObject mainTaskPanel;
    GameObject mianTaskPanelNormal;
    GameObject EventMileStoneFinishl;
    GameObject eventTarget;
    GameObject pushMapTsakPanel;
    GameObject pausePanel;
    GameObject challengePlayingUi;
    // Use this for initialization
    void Start()
    {
        // Subscriptions come in show/hide pairs for the whole-screen, top-left, pause-icon and
        // score-panel groups.
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_UI_OUTOF_SCREEN);
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_UI_INTO_SCREEN);

        NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_UI_OUTOF_TOPLEFT_SCREEN);
        NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_UI_INTO_TOPLEFT_SCREEN);

        NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_PAUSE_ICON_SHOW);
        NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_PAUSE_ICON_HIDE);

        NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_SCORE_PANEL_SHOW);
        NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_SCORE_PANEL_HIDE);

        // Children are found by position, so the child order under this object must stay fixed.
        // Reordering them points these fields at the wrong panels, and having fewer than 16
        // children makes GetChild fail.
        scoreAnchor = transform.GetChild(1).gameObject;
        coinAnchor = transform.GetChild(3).gameObject;
        beishouController = transform.GetChild(4).gameObject;

        mainTaskPanel = transform.GetChild(11).gameObject;
        mianTaskPanelNormal = transform.GetChild(12).gameObject;
        EventMileStoneFinishl = transform.GetChild(13).gameObject;
        eventTarget = transform.GetChild(14).gameObject;
        pushMapTsakPanel = transform.GetChild(15).gameObject;

        // The pause panel is shared by PauseIconShow/Hide and the top-left methods, so whichever
        // call runs last decides its state.
        pausePanel = transform.GetChild(0).gameObject;
        challengePlayingUi = transform.GetChild(10).gameObject;
    }
    public void PauseIconShow()
    {
        pausePanel.SetActive(true);
    }
    public void PauseIconHide()
    {
        pausePanel.SetActive(false);
    }
    public void InGameScorePanelShow()
    {
        // In challenge mode the score group is never touched, so show and hide requests do nothing
        // there.
        if (ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() != GameMode.CHALLANGE)
        {
            scoreAnchor.SetActive(true);
            coinAnchor.SetActive(true);
            beishouController.SetActive(true);
        }
    }
    public void InGameScorePanelHide()
    {
        if (ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() != GameMode.CHALLANGE)
        {
            scoreAnchor.SetActive(false);
            coinAnchor.SetActive(false);
            beishouController.SetActive(false);
        }
    }
    public void InGameUiIntoScreen()
    {
        // Unlike InGameScorePanelShow, this restores the score group only when pause-dodge status
        // is false. InGameUiOutOfScreen hides only when it is true, so a call whose status doesn't
        // match does nothing.
        if (Player.sharedPlayer().GetIsNeedPuaseDodgeStatus() == false)
        {
            if (ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() != GameMode.CHALLANGE)
            {
                scoreAnchor.SetActive(true);
                coinAnchor.SetActive(true);
                beishouController.SetActive(true);
            }
        }

    }
    public void InGameUiOutOfScreen()
    {
        if (Player.sharedPlayer().GetIsNeedPuaseDodgeStatus() == true)
        {
            if (ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() != GameMode.CHALLANGE)
            {
                scoreAnchor.SetActive(false);
                coinAnchor.SetActive(false);
                beishouController.SetActive(false);
            }
        }

    }
    void InGameUiIntoTopletfScreen()
    {
        mainTaskPanel.SetActive(true);
        mianTaskPanelNormal.SetActive(true);
        EventMileStoneFinishl.SetActive(true);
        eventTarget.SetActive(true);
        pushMapTsakPanel.SetActive(true);
        pausePanel.SetActive(true);
        // Outside challenge mode, this pair leaves challengePlayingUi in whatever state it already
        // has.
        if (ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() == GameMode.CHALLANGE)
        {
            challengePlayingUi.SetActive(true);
        }
    }
    void InGameUiOutOfTopleftScreen()
    {
        mainTaskPanel.SetActive(false);
        mianTaskPanelNormal.SetActive(false);
        EventMileStoneFinishl.SetActive(false);
        eventTarget.SetActive(false);
        pushMapTsakPanel.SetActive(false);
        pausePanel.SetActive(false);
        if (ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() == GameMode.CHALLANGE)
        {
            challengePlayingUi.SetActive(false);
        }
    }
}
