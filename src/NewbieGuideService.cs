/*
 * Tracks the player's progress through tutorial guides and decides when input moves a guide
 * forward. The current guide index and step are stored in PreviewLabs.PlayerPrefs, and an index of
 * -1 means no guide is running. guideDatas comes from InitializeGuide, which has to be called
 * before any step data is read. ActivateGuide picks the candidate guide with the highest priority
 * and starts it. InputEvent compares each input with the current step, and PushGuideToNext moves
 * on to the next conversation line, the next step or the next guide, then asks the static UI
 * manager to redraw.
 */
using System;
using System.Linq;
using System.Collections.Generic;//這個有用到 List
using UnityEngine;
using PreviewLabs;

public class NewbieGuideService : INewbieGuideService
{
    private static string CONVERSATION_BUTTON_NAME;

    /// <summary>
    /// Set by NewbieGuideUIManager.Awake. PushGuideToNext calls TryShowGuide on it, so it must be
    /// set before any input advances a guide.
    /// </summary>
    public static INewbieGuideUIManager newbieGuideUIManager;

    /// <summary>
    /// The outer list is indexed by guide index and each inner list holds that guide's steps in
    /// order. ActivateGuide reads priority and isRecycleGuide from element [0] of the inner list.
    /// </summary>
    private IList<IList<NewbieGuideStepData>> guideDatas = null;

    /// <summary>
    /// Holds input names that neither advance nor block a guide: a non-recycle guide lets them
    /// through, and a recycle guide is not ended by them.
    /// </summary>
    private IList<string> ignoredInputList = null;

    /// <summary>
    /// The current guide index and step are stored under these two fixed keys.
    /// </summary>
    private static string GUIDE_INDEX_KEY = "GUIDE_INDEX_KEY";
    private static string GUIDE_STEP_KEY = "GUIDE_STEP_KEY";

    /// <summary>
    /// 當這筆Guide已經被顯示過的話，紀錄為true(發生過),沒有的話，紀錄為false(還沒發生過)
    /// </summary>
    private string IS_OCCUR_GUIDE_KEY = "IS_OCCUR_GUIDE_KEY";

    /// <summary>
    /// 可反覆顯示Guide的清單
    /// </summary>
    private string RECYCLE_LIST_KEY = "RECYCLE_LIST_KEY";

    public static string SLICE_LEFT = "SLICE_LEFT";
    public static string SLICE_RIGHT = "SLICE_RIGHT";
    public static string SLICE_UP = "SLICE_UP";
    public static string SLICE_DOWN = "SLICE_DOWN";

    public static string TILT_LEFT = "TILT_LEFT";
    public static string TILT_RIGHT = "TILT_RIGHT";

    public static string SHAKE = "SHAKE";

    /// <summary>
    /// 初始化教學關卡
    /// </summary>
    /// <param name="_guideDatas"></param>
    /// <param name="_ignoredInputList"> 代表會在教學中被忽略的輸入事件，不知道目前做的輸入是什麼event可以填，系統會幫你抓</param>
    public void InitializeGuide(IList<IList<NewbieGuideStepData>> _guideDatas, IList<string> _ignoredInputList)
    {
        guideDatas = _guideDatas;
        ignoredInputList = _ignoredInputList;
    }

    /// <summary>
    /// 取得指定的引導是否發生過
    /// </summary>
    /// <returns> true：發生過，false：還沒發生過</returns>
    public bool IsGuideOccured(int guideIndex)
    {
        // Each guide has its own key, for example "IS_OCCUR_GUIDE_KEY3" for index 3. A missing key
        // is first written as false, so calling this method also creates the entry.
        if (PreviewLabs.PlayerPrefs.HasKey(IS_OCCUR_GUIDE_KEY + guideIndex) == false)
        {
            PreviewLabs.PlayerPrefs.SetBool(IS_OCCUR_GUIDE_KEY + guideIndex, false);
        }

        return PreviewLabs.PlayerPrefs.GetBool(IS_OCCUR_GUIDE_KEY + guideIndex);
    }

    /// <summary>
    /// 禁止該筆教學只能出現一次
    /// </summary>
    /// <param name="guideIndex"></param>
    public void BanGuideOccurrence(int guideIndex)
    {
        // Once this is true, ActivateGuide will not start a non-recycle guide with this index
        // again.
        PreviewLabs.PlayerPrefs.SetBool(IS_OCCUR_GUIDE_KEY + guideIndex, true);
    }

    /// <summary>
    /// 取得可反覆顯示的清單
    /// </summary>
    public List<string> GetRecycleList()
    {
        if (PreviewLabs.PlayerPrefs.HasKey(RECYCLE_LIST_KEY))
        {
            // The list is stored as one comma-joined string, for example "2,5".
            string json = PreviewLabs.PlayerPrefs.GetString(RECYCLE_LIST_KEY);
            // Splitting an empty string gives one empty element, so once the last item has been
            // removed the list reads back as [""] rather than as an empty list.
            return new List<string>(json.Split(',')); 
        }
        else
        {
            return new List<string>();
        }
    }

    /// <summary>
    /// 增加一個可反覆顯示的項目
    /// </summary>
    public void AddAsRecycleCandidate(int index)
    {
        if (PreviewLabs.PlayerPrefs.HasKey(RECYCLE_LIST_KEY))
        {
            List<string> list = GetRecycleList();
            if (list.Contains(index.ToString()) == false)
            {
                // Dropping the leftover empty entry keeps a stray comma out of the stored string,
                // so the result is "4" rather than ",4".
                if (list.Contains(string.Empty))
                {
                    list.Remove(string.Empty);
                }
                list.Add(index.ToString());
                string json = string.Join(",", list.ToArray());
                PreviewLabs.PlayerPrefs.SetString(RECYCLE_LIST_KEY, json);
            }
        }
        else
        {
            // The first entry is written on its own with no separator.
            string json = index.ToString();
            PreviewLabs.PlayerPrefs.SetString(RECYCLE_LIST_KEY, json);
        }
    }

    public void RemoveRecycleList(int index)
    {
        if (PreviewLabs.PlayerPrefs.HasKey(RECYCLE_LIST_KEY))
        {
            string json = PreviewLabs.PlayerPrefs.GetString(RECYCLE_LIST_KEY);
            List<string> list = new List<string>(json.Split(','));
            if (list.Contains(index.ToString()))
            {
                // Remove deletes only the first match. AddAsRecycleCandidate never adds an index
                // that is already in the list.
                list.Remove(index.ToString());
                json = string.Join(",", list.ToArray());
                PreviewLabs.PlayerPrefs.SetString(RECYCLE_LIST_KEY, json);
            }
        }
    }

    private int GetMostPriorityGuide(string[] idx)
    {
        // int.Parse throws on any entry that is not a number.
        int[] indices = Array.ConvertAll(idx, s => int.Parse(s));
        var maxPriorityGuide = -1;
        var maxPriority = -1;
        foreach (int index in indices)
        {
            // The comparison is strictly greater, so on a tie the guide listed first wins. For
            // {"2","5"} with priorities 1 and 3, the result is 5. If no entry has a priority of 0
            // or more, the result stays -1.
            if (guideDatas[index][0].priority > maxPriority)
            {
                maxPriority = guideDatas[index][0].priority;
                maxPriorityGuide = index;
            }
        }

        return maxPriorityGuide;
    }

    /// <summary>
    /// 檢查目前的NewbieGuideStepData是否為isRecycleGuide
    /// </summary>
    /// <returns>
    /// 回傳false的話，代表目前的教學不是可反覆顯示的教學
    /// </returns>
    /// <param name="idx">Index.</param>
    private bool CheckIsRecycleGuide(int idx)
    {

        return GetGuideStepData().isRecycleGuide;
    }


    public int GetStepCountOfGuideIndex(int idx)
    {
        return guideDatas[idx].Count;
    }

    /// <summary>
    /// 取得目前教學的編號
    /// </summary>
    public int GetGuideIndex()
    {
        return PreviewLabs.PlayerPrefs.GetInt(GUIDE_INDEX_KEY);
    }
    public void SetGuideIndex(int index)
    {
        // Changing the guide always resets the step to 0 through SetGuideStep.
        PreviewLabs.PlayerPrefs.SetInt(GUIDE_INDEX_KEY, index);
        Debug.Log("<color=teal>Now GuideIndex:" + index + "</color> ");

        SetGuideStep(0);
    }

    /// <summary>
    /// 取得目前教學的步數
    /// </summary>
    public int GetGuideStep()
    {
        return PreviewLabs.PlayerPrefs.GetInt(GUIDE_STEP_KEY);
    }
    public void SetGuideStep(int step)
    {
        Debug.Log("<color=teal>Now GuideStep:" + step + "</color> ");

        PreviewLabs.PlayerPrefs.SetInt(GUIDE_STEP_KEY, step);

        // GetGuideStepData reads the index that was already stored, so the index has to be written
        // before the step. With index -1 the lookup is skipped. conversationIndex 0 shows the
        // first line, and -1 means no line is shown.
        if ((GetGuideIndex() != -1) && (GetGuideStepData().HasConversation == true))
        {
            conversationIndex = 0;
        }
        else
        {
            conversationIndex = -1;
        }

    }

    /// <summary>
    /// This field is kept only in memory and is not saved. It starts at 0 and is reset each time
    /// SetGuideStep runs.
    /// </summary>
    private int conversationIndex;
    public int GetConversationIndex()
    {
        return conversationIndex;
    }

    public NewbieGuideStepData GetGuideStepData()
    {
        if (GetGuideIndex() == -1)
        {
            return null;
        }
        else
        {
            // Needs InitializeGuide to have run and the stored step to be within the guide's step
            // list.
            return guideDatas[GetGuideIndex()][GetGuideStep()];
        }
    }
    private int[] guideCompleteConvertor = null;

    /// <summary>
    /// 輸入事件(會檢查是否在教學中，是否應該被忽略，是否要切換教學等等...)
    /// </summary>
    /// <returns><c>true</c>, if event was inputed, <c>false</c> otherwise.</returns>
    /// <param name="_inputName">Input name.</param>
    /// <param name="_inputType">Input type.</param>
    public bool InputEvent(string _inputName, InputType _inputType)
    {
        // Returns true with no active guide, with any recycle guide, or on a matching or ignored
        // input. Returns false only when a non-recycle guide gets any other input.
        int index = GetGuideIndex();
        int step = GetGuideStep();

        if (index == -1)
        {
            return true;
        }

        NewbieGuideStepData stepData = GetGuideStepData();
        // A recycle guide never blocks input: a matching input advances it, anything else not in
        // the ignored-input list ends it by setting the index to -1.
        if (stepData.isRecycleGuide)
        {
            if ((stepData.inputName == _inputName) && (stepData.inputType == _inputType))
            {
                // The result is true only when the last step has finished. Removing the guide from
                // the recycle list then stops ActivateGuide from starting it again.
                if (PushGuideToNext(index, step, stepData))
                {
                    RemoveRecycleList(index);
                }

            }
            else if (ignoredInputList.Contains(_inputName) == false)
            {
                // SetGuideIndex(-1) also resets the step to 0 and sets conversationIndex to -1.
                SetGuideIndex(-1);
            }

            return true;
        }
       

        if ((stepData.inputName == _inputName) && (stepData.inputType == _inputType))
        {
            PushGuideToNext(index, step, stepData);
            return true;
        }
        else {
            // A false result tells the caller that this input does not belong to the current guide
            // step.
            return ignoredInputList.Contains(_inputName);
        }
    }

    /// <summary>
    /// 進入到下一步，如果沒有下一步的話就進入到下一個教學流程
    /// </summary>
    /// <param name="index">Index.</param>
    /// <param name="step">Step.</param>
    /// <param name="stepData">Step data.</param>
    private bool PushGuideToNext(int index, int step, NewbieGuideStepData stepData)
    {
        var complete = false;

        // Conversation lines are used up before the step changes. With 3 lines, conversationIndex
        // goes 0, 1, 2, and once it reaches 2 (Length - 1) the next matching input advances the
        // step.
        if (stepData.HasConversation == true && GetConversationIndex() < stepData.conversation.Length - 1)
        {
            conversationIndex++;
        }
        else
        {
            // For the StartGame guide, each finished step number is sent as an event to two
            // statistics upload services.
            if (index == (int)GuideType.StartGame)
            {
                IList<string> extraData = new List<string>();
                extraData.Add(step.ToString());
                JinxServiceFactory.SharedRegisterInterface().GetTalkingDataStatisticsUploadService().OnEvent("COMPLETE_NEWBIE_GUIDE_SETP", extraData);
                JinxServiceFactory.SharedRegisterInterface().GetFlurryStatisticsUploadService().OnEvent("COMPLETE_NEWBIE_GUIDE_SETP", extraData);
            }

            // With 4 steps, steps 0 to 2 advance in place, and finishing step 3 jumps to
            // nextGuideIdx.
            if (step < guideDatas[index].Count - 1)
            {
                step++;
                SetGuideStep(step);
            }
            else
            {
                // nextGuideIdx defaults to -1, and in that case no guide is active after the jump.
                SetGuideIndex(stepData.nextGuideIdx);
                SetGuideStep(0);
                conversationIndex = -1;
                complete = true;
            }
        }

        // The UI is redrawn whether a line, a step or the whole guide changed.
        newbieGuideUIManager.TryShowGuide();

        return complete;
    }

    /// <summary>
    /// 在教學節點時觸發，啟動指定的教學，當你有一段教學流程時，也由ActivateGuide負責啟動第一個流程：ActivateGuide(new string[] {"2"})
    /// </summary>
    public void ActivateGuide(string[] idxs)
    {
        int idx = GetMostPriorityGuide(idxs);

        // The recycle test reads the first step of guide idx, whether or not a guide is running.
        NewbieGuideStepData data = guideDatas[idx][0];
        // The recycle test uses the chosen guide's first step.
        if (data.isRecycleGuide == true)
        {

            // A recycle guide that has already occurred starts again only while its index is still
            // in the recycle list.
            if (IsGuideOccured(idx) == true)
            {
                var recycleList = GetRecycleList();

                if (recycleList.Contains(idx.ToString()) == true)
                {
                    SetGuideIndex(idx);

                    //如果不是isKeepTalking的話，那最後一個conversation需要消失
                    if (data.isKeepTalking == false)
                    {
                        // This overrides the 0 that SetGuideIndex sets when the first step has a
                        // conversation.
                        conversationIndex = -1;
                    }
                }


            }
            else
            {
                // On the first occurrence the guide is added to the recycle list and then started.
                AddAsRecycleCandidate(idx);
                SetGuideIndex(idx);
            }
        }
        else
        {
            // A non-recycle guide starts only if it has not occurred yet.
            if (IsGuideOccured(idx) == false)
            {
                SetGuideIndex(idx);
            }
        }
    }
}
