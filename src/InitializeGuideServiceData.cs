/*
 * Builds the data for one newbie guide as a fixed list of 36 NewbieGuideStepData steps, kept in
 * the order they are added. The steps alternate. Every odd-numbered step is a DoNotPremisson step
 * placed at (99999, 99999, 99999) with no caption. Every even-numbered step is a prompt at
 * Vector3.zero that names the slice it expects and has an icon index and usually a caption. Every
 * step is non-recycling, has no conversation and uses InputType.SLICE. The finished list is stored
 * in guideStepData and also as the single entry of guideDatas.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Has no behaviour beyond its constructor; all data is filled in once, when an instance is
/// created, and is then read through the public fields.
/// </summary>
public class InitializeGuideServiceData
{
    /// <summary>
    /// These names must match the strings InputManager sends to InputEvent and the strings
    /// FrontGuideStopTrigger compares with inputName; a changed spelling here would no longer equal
    /// those literals.
    /// </summary>
    private const string LeftSlice = "LeftSlice";
    private const string RightSlice = "RightSlice";
    private const string UpSlice = "UpSlice";
    private const string DownSlice = "DownSlice";
    /// <summary>
    /// PlainDesc names the first and last prompt steps, which carry a caption and icon 5 but no
    /// slice direction, so FrontGuideStopTrigger does not pause movement for them.
    /// </summary>
    private const string PlainDesc = "PlainDesc";
    /// <summary>
    /// DoNotPremisson is the inputName of every odd-numbered step, and FrontGuideStopTrigger
    /// likewise leaves movement running for it.
    /// </summary>
    private const string DoNotPremisson = "DoNotPremisson";
    //Guide Step data
    public IList<NewbieGuideStepData> guideStepData;
    public NewbieGuideStepData stepData = new NewbieGuideStepData();
    
    /// <summary>
    /// Outer list of guides. The constructor adds exactly one entry, guideStepData itself, so
    /// guideDatas[0] and guideStepData are the same list instance and a change made through either
    /// shows in both.
    /// </summary>
    public IList<IList<NewbieGuideStepData>> guideDatas = new List<IList<NewbieGuideStepData>>();

	/// <summary>
	/// Each step is built on its own and all are appended at the end, so a step's position in the
	/// list comes from the Add order, not from its variable name; here the two agree.
	/// </summary>
	public InitializeGuideServiceData()
    {

        //Guide Step data
        guideStepData = new List<NewbieGuideStepData>();

        // Step 1, at index 0, opens the guide with a DoNotPremisson step that has no caption and
        // no icon index set.
        NewbieGuideStepData stepData_1 = new NewbieGuideStepData();
        stepData_1.isRecycleGuide = false;
        stepData_1.HasConversation = false;
        // This position is shared by all 18 DoNotPremisson steps; the 18 prompt steps use
        // Vector3.zero instead.
        stepData_1.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_1.inputType = InputType.SLICE;
        stepData_1.inputName = DoNotPremisson;

        // Step 2 is the first prompt: a PlainDesc caption split over two lines by \n, saying
        // enemies are ahead and must be beaten, with icon 5, which only PlainDesc steps use.
        NewbieGuideStepData stepData_2 = new NewbieGuideStepData();
        stepData_2.isRecycleGuide = false;
        stepData_2.HasConversation = false;
        stepData_2.guideIconPositon = Vector3.zero;
        stepData_2.inputType = InputType.SLICE;
        stepData_2.inputName = PlainDesc;
        stepData_2.guideDesc = "前方发现敌人\n打败他们！";
        stepData_2.guideIconIndex = 5;

        // Step 3 is a DoNotPremisson step identical to step 1; one such step sits between every
        // pair of prompts.
        NewbieGuideStepData stepData_3 = new NewbieGuideStepData();
        stepData_3.isRecycleGuide = false;
        stepData_3.HasConversation = false;
        stepData_3.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_3.inputType = InputType.SLICE;
        stepData_3.inputName = DoNotPremisson;

        // Step 4 asks for LeftSlice with a swipe-left-to-attack caption. Icon indices follow the
        // direction throughout: LeftSlice 1, RightSlice 2, UpSlice 3, DownSlice 4.
        NewbieGuideStepData stepData_4 = new NewbieGuideStepData();
        stepData_4.isRecycleGuide = false;
        stepData_4.HasConversation = false;
        stepData_4.guideIconPositon = Vector3.zero;
        stepData_4.inputType = InputType.SLICE;
        stepData_4.inputName = LeftSlice;
        stepData_4.guideDesc = "左滑攻击";
        stepData_4.guideIconIndex = 1;

        // Step 5 and every later DoNotPremisson step are copies of step 1, so a change to one
        // needs the same edit in each.
        NewbieGuideStepData stepData_5 = new NewbieGuideStepData();
        stepData_5.isRecycleGuide = false;
        stepData_5.HasConversation = false;
        stepData_5.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_5.inputType = InputType.SLICE;
        stepData_5.inputName = DoNotPremisson;

        // Steps 6 and 8 both ask for RightSlice with the same swipe-right caption, so the player
        // repeats that direction before step 10 returns to the left.
        NewbieGuideStepData stepData_6 = new NewbieGuideStepData();
        stepData_6.isRecycleGuide = false;
        stepData_6.HasConversation = false;
        stepData_6.guideIconPositon = Vector3.zero;
        stepData_6.inputType = InputType.SLICE;
        stepData_6.inputName = RightSlice;
        stepData_6.guideDesc = "右滑攻击";
        stepData_6.guideIconIndex = 2;

        NewbieGuideStepData stepData_7 = new NewbieGuideStepData();
        stepData_7.isRecycleGuide = false;
        stepData_7.HasConversation = false;
        stepData_7.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_7.inputType = InputType.SLICE;
        stepData_7.inputName = DoNotPremisson;

        NewbieGuideStepData stepData_8 = new NewbieGuideStepData();
        stepData_8.isRecycleGuide = false;
        stepData_8.HasConversation = false;
        stepData_8.guideIconPositon = Vector3.zero;
        stepData_8.inputType = InputType.SLICE;
        stepData_8.inputName = RightSlice;
        stepData_8.guideDesc = "右滑攻击";
        stepData_8.guideIconIndex = 2;

        NewbieGuideStepData stepData_9 = new NewbieGuideStepData();
        stepData_9.isRecycleGuide = false;
        stepData_9.HasConversation = false;
        stepData_9.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_9.inputType = InputType.SLICE;
        stepData_9.inputName = DoNotPremisson;

        // Step 10 repeats the step 4 caption for LeftSlice.
        NewbieGuideStepData stepData_10 = new NewbieGuideStepData();
        stepData_10.isRecycleGuide = false;
        stepData_10.HasConversation = false;
        stepData_10.guideIconPositon = Vector3.zero;
        stepData_10.inputType = InputType.SLICE;
        stepData_10.inputName = LeftSlice;
        stepData_10.guideDesc = "左滑攻击";
        stepData_10.guideIconIndex = 1;

        NewbieGuideStepData stepData_11 = new NewbieGuideStepData();
        stepData_11.isRecycleGuide = false;
        stepData_11.HasConversation = false;
        stepData_11.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_11.inputType = InputType.SLICE;
        stepData_11.inputName = DoNotPremisson;

        // Steps 12 to 18 alternate RightSlice and LeftSlice with no guideDesc assigned, so they
        // keep whatever default NewbieGuideStepData gives that field; only inputName and icon
        // index tell them apart.
        NewbieGuideStepData stepData_12 = new NewbieGuideStepData();
        stepData_12.isRecycleGuide = false;
        stepData_12.HasConversation = false;
        stepData_12.guideIconPositon = Vector3.zero;
        stepData_12.inputType = InputType.SLICE;
        stepData_12.inputName = RightSlice;
        stepData_12.guideIconIndex = 2;

        NewbieGuideStepData stepData_13 = new NewbieGuideStepData();
        stepData_13.isRecycleGuide = false;
        stepData_13.HasConversation = false;
        stepData_13.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_13.inputType = InputType.SLICE;
        stepData_13.inputName = DoNotPremisson;

        NewbieGuideStepData stepData_14 = new NewbieGuideStepData();
        stepData_14.isRecycleGuide = false;
        stepData_14.HasConversation = false;
        stepData_14.guideIconPositon = Vector3.zero;
        stepData_14.inputType = InputType.SLICE;
        stepData_14.inputName = LeftSlice;
        stepData_14.guideIconIndex = 1;

        NewbieGuideStepData stepData_15 = new NewbieGuideStepData();
        stepData_15.isRecycleGuide = false;
        stepData_15.HasConversation = false;
        stepData_15.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_15.inputType = InputType.SLICE;
        stepData_15.inputName = DoNotPremisson;

        NewbieGuideStepData stepData_16 = new NewbieGuideStepData();
        stepData_16.isRecycleGuide = false;
        stepData_16.HasConversation = false;
        stepData_16.guideIconPositon = Vector3.zero;
        stepData_16.inputType = InputType.SLICE;
        stepData_16.inputName = RightSlice;
        stepData_16.guideIconIndex = 2;

        NewbieGuideStepData stepData_17 = new NewbieGuideStepData();
        stepData_17.isRecycleGuide = false;
        stepData_17.HasConversation = false;
        stepData_17.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_17.inputType = InputType.SLICE;
        stepData_17.inputName = DoNotPremisson;

        NewbieGuideStepData stepData_18 = new NewbieGuideStepData();
        stepData_18.isRecycleGuide = false;
        stepData_18.HasConversation = false;
        stepData_18.guideIconPositon = Vector3.zero;
        stepData_18.inputType = InputType.SLICE;
        stepData_18.inputName = LeftSlice;
        stepData_18.guideIconIndex = 1;

        NewbieGuideStepData stepData_19 = new NewbieGuideStepData();
        stepData_19.isRecycleGuide = false;
        stepData_19.HasConversation = false;
        stepData_19.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_19.inputType = InputType.SLICE;
        stepData_19.inputName = DoNotPremisson;

        // Steps 20 and 22 share a caption about attacking across a lane, first with RightSlice and
        // then with LeftSlice.
        NewbieGuideStepData stepData_20 = new NewbieGuideStepData();
        stepData_20.isRecycleGuide = false;
        stepData_20.HasConversation = false;
        stepData_20.guideIconPositon = Vector3.zero;
        stepData_20.inputType = InputType.SLICE;
        stepData_20.inputName = RightSlice;
        stepData_20.guideDesc = "隔道攻击";
        stepData_20.guideIconIndex = 2;

        NewbieGuideStepData stepData_21 = new NewbieGuideStepData();
        stepData_21.isRecycleGuide = false;
        stepData_21.HasConversation = false;
        stepData_21.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_21.inputType = InputType.SLICE;
        stepData_21.inputName = DoNotPremisson;

        NewbieGuideStepData stepData_22 = new NewbieGuideStepData();
        stepData_22.isRecycleGuide = false;
        stepData_22.HasConversation = false;
        stepData_22.guideIconPositon = Vector3.zero;
        stepData_22.inputType = InputType.SLICE;
        stepData_22.inputName = LeftSlice;
        stepData_22.guideDesc = "隔道攻击";
        stepData_22.guideIconIndex = 1;

        NewbieGuideStepData stepData_23 = new NewbieGuideStepData();
        stepData_23.isRecycleGuide = false;
        stepData_23.HasConversation = false;
        stepData_23.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_23.inputType = InputType.SLICE;
        stepData_23.inputName = DoNotPremisson;

        // Step 24 is another LeftSlice prompt with no caption, giving two LeftSlice prompts in a
        // row.
        NewbieGuideStepData stepData_24 = new NewbieGuideStepData();
        stepData_24.isRecycleGuide = false;
        stepData_24.HasConversation = false;
        stepData_24.guideIconPositon = Vector3.zero;
        stepData_24.inputType = InputType.SLICE;
        stepData_24.inputName = LeftSlice;
        stepData_24.guideIconIndex = 1;

        NewbieGuideStepData stepData_25 = new NewbieGuideStepData();
        stepData_25.isRecycleGuide = false;
        stepData_25.HasConversation = false;
        stepData_25.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_25.inputType = InputType.SLICE;
        stepData_25.inputName = DoNotPremisson;

        // Steps 26 and 28 both ask for UpSlice with icon 3; the first caption says to jump up and
        // the second to attack upward.
        NewbieGuideStepData stepData_26 = new NewbieGuideStepData();
        stepData_26.isRecycleGuide = false;
        stepData_26.HasConversation = false;
        stepData_26.guideIconPositon = Vector3.zero;
        stepData_26.inputType = InputType.SLICE;
        stepData_26.inputName = UpSlice;
        stepData_26.guideDesc = "向上跳跃";
        stepData_26.guideIconIndex = 3;

        NewbieGuideStepData stepData_27 = new NewbieGuideStepData();
        stepData_27.isRecycleGuide = false;
        stepData_27.HasConversation = false;
        stepData_27.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_27.inputType = InputType.SLICE;
        stepData_27.inputName = DoNotPremisson;

        NewbieGuideStepData stepData_28 = new NewbieGuideStepData();
        stepData_28.isRecycleGuide = false;
        stepData_28.HasConversation = false;
        stepData_28.guideIconPositon = Vector3.zero;
        stepData_28.inputType = InputType.SLICE;
        stepData_28.inputName = UpSlice;
        stepData_28.guideDesc = "向上攻击";
        stepData_28.guideIconIndex = 3;

        NewbieGuideStepData stepData_29 = new NewbieGuideStepData();
        stepData_29.isRecycleGuide = false;
        stepData_29.HasConversation = false;
        stepData_29.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_29.inputType = InputType.SLICE;
        stepData_29.inputName = DoNotPremisson;

        // Steps 30 and 32 ask for DownSlice with icon 4: first a swipe-down-to-attack caption,
        // then one saying to do it once more.
        NewbieGuideStepData stepData_30 = new NewbieGuideStepData();
        stepData_30.isRecycleGuide = false;
        stepData_30.HasConversation = false;
        stepData_30.guideIconPositon = Vector3.zero;
        stepData_30.inputType = InputType.SLICE;
        stepData_30.inputName = DownSlice;
        stepData_30.guideDesc = "下滑攻击";
        stepData_30.guideIconIndex = 4;

        NewbieGuideStepData stepData_31 = new NewbieGuideStepData();
        stepData_31.isRecycleGuide = false;
        stepData_31.HasConversation = false;
        stepData_31.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_31.inputType = InputType.SLICE;
        stepData_31.inputName = DoNotPremisson;

        NewbieGuideStepData stepData_32 = new NewbieGuideStepData();
        stepData_32.isRecycleGuide = false;
        stepData_32.HasConversation = false;
        stepData_32.guideIconPositon = Vector3.zero;
        stepData_32.inputType = InputType.SLICE;
        stepData_32.inputName = DownSlice;
        stepData_32.guideDesc = "再来一次";
        stepData_32.guideIconIndex = 4;

        NewbieGuideStepData stepData_33 = new NewbieGuideStepData();
        stepData_33.isRecycleGuide = false;
        stepData_33.HasConversation = false;
        stepData_33.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_33.inputType = InputType.SLICE;
        stepData_33.inputName = DoNotPremisson;

        // Step 34 asks for one more UpSlice, with no caption.
        NewbieGuideStepData stepData_34 = new NewbieGuideStepData();
        stepData_34.isRecycleGuide = false;
        stepData_34.HasConversation = false;
        stepData_34.guideIconPositon = Vector3.zero;
        stepData_34.inputType = InputType.SLICE;
        stepData_34.inputName = UpSlice;
        stepData_34.guideIconIndex = 3;

        NewbieGuideStepData stepData_35 = new NewbieGuideStepData();
        stepData_35.isRecycleGuide = false;
        stepData_35.HasConversation = false;
        stepData_35.guideIconPositon = new Vector3(99999, 99999, 99999);
        stepData_35.inputType = InputType.SLICE;
        stepData_35.inputName = DoNotPremisson;

        // Step 36 closes the guide with a PlainDesc caption saying it is now up to the player,
        // again with icon 5. The list ends on this prompt, not on a DoNotPremisson step.
        NewbieGuideStepData stepData_36 = new NewbieGuideStepData();
        stepData_36.isRecycleGuide = false;
        stepData_36.HasConversation = false;
        stepData_36.guideIconPositon = Vector3.zero;
        stepData_36.inputType = InputType.SLICE;
        stepData_36.inputName = PlainDesc;
        stepData_36.guideDesc = "接下来看你的了";
        stepData_36.guideIconIndex = 5;

        // This order fixes the sequence of 36 entries at indices 0 to 35, with index equal to step
        // number minus 1. Even indices hold DoNotPremisson steps and odd indices hold prompts.
        guideStepData.Add(stepData_1);
        guideStepData.Add(stepData_2);
        guideStepData.Add(stepData_3);
        guideStepData.Add(stepData_4);
        guideStepData.Add(stepData_5);
        guideStepData.Add(stepData_6);
        guideStepData.Add(stepData_7);
        guideStepData.Add(stepData_8);
        guideStepData.Add(stepData_9);
        guideStepData.Add(stepData_10);
        guideStepData.Add(stepData_11);
        guideStepData.Add(stepData_12);
        guideStepData.Add(stepData_13);
        guideStepData.Add(stepData_14);
        guideStepData.Add(stepData_15);
        guideStepData.Add(stepData_16);
        guideStepData.Add(stepData_17);
        guideStepData.Add(stepData_18);
        guideStepData.Add(stepData_19);
        guideStepData.Add(stepData_20);
        guideStepData.Add(stepData_21);
        guideStepData.Add(stepData_22);
        guideStepData.Add(stepData_23);
        guideStepData.Add(stepData_24);
        guideStepData.Add(stepData_25);
        guideStepData.Add(stepData_26);
        guideStepData.Add(stepData_27);
        guideStepData.Add(stepData_28);
        guideStepData.Add(stepData_29);
        guideStepData.Add(stepData_30);
        guideStepData.Add(stepData_31);
        guideStepData.Add(stepData_32);
        guideStepData.Add(stepData_33);
        guideStepData.Add(stepData_34);
        guideStepData.Add(stepData_35);
        guideStepData.Add(stepData_36);
        // Registers the finished list as the only guide in guideDatas. Because it is the same
        // reference, later changes to guideStepData also appear here.
        guideDatas.Add(guideStepData);
	}
}
