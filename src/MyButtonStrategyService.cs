using UnityEngine;
using System.Collections;

/// <summary>
/// The newbie guide's gate for MyButton. While the guide's current step waits for a click, only the
/// button named in the step may be pressed, and its click moves the guide on. It must wake before
/// any button, since every MyButton uses it.
/// </summary>
public class MyButtonStrategyService : MonoBehaviour, IMyButtonStrategyService
{
	void Awake ()
	{
		MyButton.iMyButtonStrategyService = this;
	}

	private NewbieGuideStepData GetClickStep ()
	{
		NewbieGuideStepData stepData = JinxServiceFactory.SharedRegisterInterface ().GetNewbieGuideService ().GetGuideStepData ();
		return (stepData != null && stepData.inputType == InputType.CLICK) ? stepData : null;
	}

	public bool GuideCheckIsTrue (GameObject button)
	{
		NewbieGuideStepData stepData = GetClickStep ();
		return stepData != null && stepData.inputName == button.name;
	}

	public bool GuideSpecialCheckisFail (GameObject button)
	{
		return GetClickStep () != null;
	}

	public void PostGotoNextGuidStep ()
	{
		JinxServiceFactory.SharedRegisterInterface ().GetNewbieGuideService ().InputEvent (GetClickStep ().inputName, InputType.CLICK);
	}

	public void ShowClicleEffect (Vector3 postion)
	{
		Hashtable data = new Hashtable ();
		data.Add (ScreenTouchEffect.POSITION_KEY, postion);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_SHOW_CLICK_EFFECT, data);
	}
}
