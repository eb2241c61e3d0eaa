/*
 * Makes a UI object act as a button by polling touch and left-mouse input every frame, swapping
 * pressed and unpressed visuals and sending a named message to a target on release. A press starts
 * on mouse-down while this object is the UICamera selection, and ends on mouse-up, touch end or
 * cancel. A dragging scroll view ends the press without a click. The static strategy service gates
 * both press and release for guide steps, and the static isFreeze flag stops polling on every
 * instance at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyButton : MonoBehaviour
{
    bool isTouching;
    public GameObject target;
    public string onClickName;

    public GameObject pressed;
    public GameObject unPressed;

    Vector3 touchPosition;

    public bool isHavePictureChange;

    public static IMyButtonStrategyService iMyButtonStrategyService;
    
    public static bool isFreeze = false;

    void Awake()
    {
        if (iMyButtonStrategyService == null)
        {
            Debug.LogError("iMyButtonStrategyService is null");
        }
        // With no target set, the click message goes to this object itself.
        if (target == null)
        {
            this.target = gameObject;
        }
        if (this.onClickName.Length == 0)
        {
            // A button with this flag set may have no click method, so the warning is skipped.
            if (isHavePictureChange)
            {
                return;
            }
            Debug.LogWarning("ThisName = '" + gameObject.name + "'  :   My Button OnClick No Method!!!!!");
        }
    }

    void ButtonDown()
    {
        // The visuals are swapped only when the flag is false, so pressed and unPressed must be
        // assigned in that case.
        if (!isHavePictureChange)
        {
            pressed.SetActive(true);
            unPressed.SetActive(false);
        }
    }

    void ButtonUp()
    {
        if (!isHavePictureChange)
        {
            pressed.SetActive(false);
            unPressed.SetActive(true);
        }
    }

    void BeginTouch()
    {
        // Returns when the special check fails and the guide check is false, so a touch goes ahead
        // if either check passes.
        if ((iMyButtonStrategyService.GuideSpecialCheckisFail(gameObject)) 
            && (!iMyButtonStrategyService.GuideCheckIsTrue(gameObject)))
        {
            return;
        }
        
        
        iMyButtonStrategyService.ShowClicleEffect(this.touchPosition);
        isTouching = true;

        ButtonDown();
        if (Application.loadedLevelName == "UI_0320_Final")
        {
            // The time string is a TimeSpan built from DateTime ticks, so it shows days since year
            // one plus the time of day.
            TimeSpan time = new TimeSpan(UnbiasedTime.Instance.Now().Ticks);

            ServiceFactory.SharedFactory.GetOperrateService().AddOperrate(gameObject.name, time.ToString());
        }
    }



    private void EndTouch(Vector3 position, bool shouldClick = true)
    {
        if ((!iMyButtonStrategyService.GuideCheckIsTrue(gameObject)) 
            && (iMyButtonStrategyService.GuideSpecialCheckisFail(gameObject)))
        {
            Debug.Log("新手引导不要乱求点");
            return;
        }
        
        isTouching = false;
        ButtonUp();
        
        // A click fires only if the release happens over this same selected object and the release
        // was not cancelled.
        if (gameObject == UICamera.selectedObject && shouldClick)
        {
            // A click on a button whose special check fails also advances the guide to its next
            // step.
            if (iMyButtonStrategyService.GuideSpecialCheckisFail(gameObject))
            {
                Debug.Log("Click Success");
                iMyButtonStrategyService.PostGotoNextGuidStep();
            }
            DoSendMessage(this.onClickName);
        }
    }

    bool IsScrollViewDragging()
    {
        List<UIScrollView>.Enumerator enumerator = ScrollViewContainer.scrollViews.GetEnumerator();

        while (enumerator.MoveNext())
        {
            if (enumerator.Current.isDragging)
            {
                Debug.LogError("拖动");
                return true;
            }
        }

        return false;
    }

    void Update()
    {
        if (isFreeze)
        {
            return;
        }
        
        // A drag that starts after the press cancels it without a click.
        if (isTouching && IsScrollViewDragging())
        {
            EndTouch(Input.mousePosition, false);
        }

        if (Input.touchCount > 0)
        {
            Touch theTouch = Input.GetTouch(0);

            switch (theTouch.phase)
            {
                // A touch start only stores its position, and the press itself begins in the
                // mouse-down branch below.
                case TouchPhase.Began:
                    if (!isTouching && UICamera.selectedObject == gameObject)
                    {
                        touchPosition = theTouch.position;
                    }
                    break;

                case TouchPhase.Moved:
                    break;

                case TouchPhase.Ended:
                    if (isTouching)
                        EndTouch(theTouch.position);
                    break;
                case TouchPhase.Stationary:
                    break;
                case TouchPhase.Canceled:
                    if (isTouching)
                        EndTouch(theTouch.position);
                    break;
            }
        }

        if (Input.GetMouseButtonDown(0) && gameObject == UICamera.selectedObject)
        {
            this.touchPosition = Input.mousePosition;
            BeginTouch();
        }

        if (isTouching && Input.GetMouseButtonUp(0))
        {
            EndTouch(Input.mousePosition);
        }

        // While a press is held, the visuals follow whether the pointer is still over this button.
        if (isTouching)
        {
            if (gameObject == UICamera.selectedObject)
            {
                ButtonDown();
            }
            else if (gameObject != UICamera.selectedObject)
            {
                ButtonUp();
            }
        }
    }

    void DoSendMessage(string methodName)
    {
        if (target != null && methodName.Length > 0)
        {
            // Passes this button to the receiver, and RequireReceiver logs an error if the target
            // has no such method.
            target.SendMessage(methodName, this, SendMessageOptions.RequireReceiver);
        }
    }

    public void Test()
    {
        Debug.Log("hello");
    }

    public void SendMessage()
    {
        DoSendMessage(onClickName);
    }

    //统计引导进度
    private void Record(int index)
    {
        // Reports the reached guide index to Flurry as a one-entry parameter map under the same
        // event name.
        IDictionary<String, String> map = new Dictionary<String, String>();
        map.Add("GUIDE_FINISH_INDEX", index.ToString());
        FlurryAgent.logEvent("GUIDE_FINISH_INDEX", map, false);
    }
}
