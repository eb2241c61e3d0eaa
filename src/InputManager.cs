/*
 * Turns the first touch or the arrow keys into one direction code per frame: -1 none, 0 left, 1
 * right, 2 up, 3 down. The code goes to Player.UserInput every frame, and any non-negative code is
 * also sent to the guide service as the matching slice name. A swipe counts when it is faster than
 * maxSwipeTime and longer than minSwipeDist while neither player factor switch is on. A key press
 * overrides touch in the same frame.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		playerScript = Player.sharedPlayer();

	}
	
	// Update is called once per frame
	void Update () {		
		
		// If Player.sharedPlayer() was still null in Start, it is retried here, and the frame is
		// skipped until it is found.
		if(playerScript == null)
		{
			if(Player.sharedPlayer()!=null)
				playerScript = Player.sharedPlayer();
			else
				return;
		}

		// Reset every frame so that a swipe or key press reaches Player only in the frame it is
		// detected.
		userInput = -1;
		bool isSendBack = false;
		
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);

			switch (touch.phase)
			{
			case TouchPhase.Began:
				isSwipe = true;
				fingerStartTime = Time.time;
				fingerStartPos = touch.position;
				playerXBackup = transform.localPosition.x;
				break;
			case TouchPhase.Canceled:
				Debug.Log("touch cancled");

				isSwipe = false;
				userInputDetected = false;
				break;
			case TouchPhase.Moved:
				// Latched until TouchPhase.Ended or Canceled, so one touch gives at most one swipe.
				if(!userInputDetected)
				{ 
					float gestureTime = Time.time - fingerStartTime;
        			float gestureDist = (touch.position - fingerStartPos).magnitude;

		            if (isSwipe && gestureTime < maxSwipeTime 
                        && gestureDist > minSwipeDist 
                        && !playerScript.downFactorSwitch 
		                && !playerScript.upFactorSwitch)
		            {
		                Vector2 direction = touch.position - fingerStartPos;
		                // The larger axis wins; e.g. a move of (-30, 12) gives |12| < |30| and x <
		                // 0, so the code is 0 (left). A tie falls to the vertical branch.
		                if(Mathf.Abs(direction.y) < Mathf.Abs(direction.x))
		                	userInput = (direction.x < 0) ? 0: 1;
		                else
		                	userInput = (direction.y > 0) ? 2: 3;

		                userInputDetected = true;
		            }
		            else if(playerScript.upFactorSwitch || playerScript.downFactorSwitch) 
		            {
		            	isSendBack = true;
		            	// While an up or down factor switch is on, the object's local x is put
		            	// back to the value saved when the touch began.
		            	transform.localPosition = new Vector3(playerXBackup, 
                                                              transform.localPosition.y, 
                                                              transform.localPosition.z);
		            }
		        }
			
				break;

			case TouchPhase.Ended:
	        {
	            userInputDetected = false;
	            break;
	        }
			}
		}
		

		if(Input.GetKeyDown("left"))
		{
			userInput = 0;
		}
		
		else if(Input.GetKeyDown("right"))
		{
			userInput = 1;
				
		}

		else if(Input.GetKeyDown("up"))
		{
			userInput = 2;
		}
		      
		else if(Input.GetKeyDown("down"))
		{
			userInput = 3;
		}
		
		// Called even when userInput is -1, so Player receives a value every frame.
		playerScript.UserInput(userInput);

        if (userInput == 0) //pull left
            JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().InputEvent("LeftSlice", InputType.SLICE);
        else if (userInput == 1)// pull right
            JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().InputEvent("RightSlice", InputType.SLICE);
        else if (userInput == 2)//Up
            JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().InputEvent("UpSlice", InputType.SLICE);
        else if (userInput == 3)//Down
            JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().InputEvent("DownSlice", InputType.SLICE);
    }
    
    

	private Player playerScript;
	private int userInput = -1;
	private bool isSwipe;

    private float fingerStartTime;
    private Vector2 fingerStartPos;
    public float maxSwipeTime = 0.3f;
    public float minSwipeDist = 10.0f;
    private bool userInputDetected;
    
    private float fingerDownX;

    private float playerXBackup;
    private float xFingerOffest;

    public bool downFactorSwitch;
    public bool upFactorSwitch;
}
