using UnityEngine;

/// <summary>
/// One tutorial step. When HasConversation is set, conversation and coachConversationIndex are read
/// at the same index, so they need equal length. inputName and inputType must match what InputEvent
/// receives exactly. priority is read only from step 0 of a guide.
/// </summary>
public class NewbieGuideStepData
{
    /// <summary>
    /// 是否有教學對話框(如果有教學對話框的話就要填入conversation)
    /// </summary>
    public bool HasConversation;

    /// <summary>
    /// 用來辨別說話對象的編號，這裡設定的index是Canvans下的GameObject來做設定的ex:2為小瑪格麗特，3為古姆
    /// </summary>
    public int[] coachConversationIndex;

    /// <summary>
    /// 教學對白
    /// </summary>
    public string[] conversation;

    /// <summary>
    /// 要監聽的Input名稱
    /// </summary>
    public string inputName = "anyKey";

    /// <summary>
    /// 要監聽的Input類型
    /// </summary>
    public InputType inputType;

    /// <summary>
    /// 提示的icon編號
    /// </summary>
    public int guideIconIndex;

    /// <summary>
    /// icon的位置
    /// </summary>
    public Vector3 guideIconPositon = Vector3.zero;

    /// <summary>
    /// 要顯示的訊息
    /// </summary>
    public string guideDesc = string.Empty;

    /// <summary>
    /// 訊息的位置
    /// </summary>
    public Vector3 guideDescPosition = Vector3.zero;

    /// <summary>
    /// 播完之後，下一組教學
    /// </summary>
    public int nextGuideIdx = -1;

    /// <summary>
    /// 播放的特效名稱，在resource資料夾備查
    /// </summary>
    public string effectName = "None";

    /// <summary>
    /// 特效的座標
    /// </summary>
    public Vector3 effectPosition = Vector3.zero;

    /// <summary>
    /// 引導延遲時間
    /// </summary>
    public float delayTime = 0.0f;

    /// <summary>
    /// 監聽輸入時其實是執行在Update(每一偵)，當輸入stepData.inputName,stepData.inputType，且(isRecycleGuide == true)可反覆顯示
    /// </summary>
    public bool isRecycleGuide;

    /// <summary>
    /// 聊天結束後繼續監聽
    /// </summary>
    public bool isKeepTalking;

    /// <summary>
    /// 重疊監聽的時候，優先顯示的教學
    /// </summary>
    public int priority;
}
