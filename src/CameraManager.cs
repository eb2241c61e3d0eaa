/*
 * Positions a camera target and sets the follow camera's height each frame from the player's
 * height above a camera ground level. Update stores the follow camera's height and target position
 * in 30-slot ring buffers. It then looks back through them for the frame about delayedTime seconds
 * ago and exposes it as targetDelayedHeight and targetDelayedLocalPosition. The ground level eases
 * linearly toward a new value through StartTweenCameraGroundLevel, which Update also starts itself
 * after the player has been still vertically on a special road path.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour {
	private const float minCamHeightOffset = -5f;
	private float cameraHeigthOffset = 1f;
	
	public FollowCamera followCamera;
	public GameObject cameraTarget;
	
	private float _cameraGroundLevel;
	
	/// <summary>
	/// A negative duration means no tween is running; StartTweenCameraGroundLevel sets it to 0 and
	/// Update adds Player.dt each frame until progress reaches 1.
	/// </summary>
	float cameraGroundLevelDuration = -1;
	float cameraGroundLevelStart;
	float cameraGroundLevelEnd;
	float cameraGroundLevelTotalTime;

	public float cameraGroundLevel {
		get{
			return _cameraGroundLevel;
		}
		set{
			_cameraGroundLevel = value;
		}
	}
	bool manualCameraTargetY = false;
	
	float cameraTargetHeightSurplusUponAdjustHeightUp;
	float playerLocalYUponAdjustHeightUp;

	public float swimDownCameraTargetYOffset = 0f;
	public float swimDownCameraHeightOffset = 0f;
	
	private void Awake()
	{
		cameraTarget = transform.parent.GetChild (0).gameObject;
		swimDownCameraTargetYOffset = 0f;
		swimDownCameraHeightOffset = 0f;

		// The three buffers share one start and one end index, so they must keep the same length.
		everyFrameTargetLocalPosition = new Vector3[30];
		everyFrameDt = new float[30];
		everyFrameTargetHeight = new float[30];

		followCamera = gameObject.GetComponent<FollowCamera> ();
	}
	public void StartTweenCameraGroundLevel(float _cameraGroundLevelEnd, float _cameraGroundLevelTotalTime)
	{
		cameraGroundLevelStart = cameraGroundLevel;
		cameraGroundLevelEnd = _cameraGroundLevelEnd;
		cameraGroundLevelDuration = 0;
		cameraGroundLevelTotalTime = _cameraGroundLevelTotalTime;
	}
	public void AbortTweenCameraGroundLevel()
	{
		cameraGroundLevelDuration = -1;
	}
	
	//camera delayed follow player
	public float delayedTime;
	private float[] everyFrameDt;
	private Vector3[] everyFrameTargetLocalPosition;
	private float[] everyFrameTargetHeight;
	
	public bool isInitDelayedData = false;
	public float targetDelayedHeight; 
	public Vector3 targetDelayedLocalPosition = Vector3.zero;
	/// <summary>
	/// End starts at -1 so the first write lands in slot 0.
	/// </summary>
	private int everyFrameStart;	//stands for a virtual array
	private int everyFrameEnd = -1;	//stands for a virtual array

	private float yFreezeDuration = 0;

    private int targetDelayedIndexOffset=0;

	void Start () 
	{
		
	}

	void Update () 
	{
		if(!Player.sharedPlayer().GetInited()){
			return;
		}
		
		
		CameraPositionX = Player.sharedPlayer().transform.localPosition.x;
		
		//fake every frame
		everyFrameEnd = ++everyFrameEnd % everyFrameDt.Length;
		everyFrameDt[everyFrameEnd] = Player.dt;
		everyFrameTargetHeight[everyFrameEnd] = followCamera.height;
		everyFrameTargetLocalPosition[everyFrameEnd] = followCamera.targetObject.transform.localPosition;
		if((everyFrameEnd+1)%everyFrameDt.Length == this.everyFrameStart%everyFrameDt.Length)
		{
			this.everyFrameStart++;
			this.everyFrameStart = this.everyFrameStart % everyFrameTargetHeight.Length;//make it is a virtual array
		}
		
		
		float t = 0;
		int i = everyFrameEnd;

        // After a search succeeds with a nonzero offset, later frames read the slot that many
        // frames back without summing dt again. Example: end 3 and offset 5 give -2, which wraps
        // to 28.
        if (targetDelayedIndexOffset != 0 && isInitDelayedData)
        {
            i = everyFrameEnd - targetDelayedIndexOffset;
            // A slot below zero is wrapped to the end of the ring.
            if (i < 0)
            {
                i = everyFrameDt.Length + i;
            }
            i = i % everyFrameDt.Length;
            targetDelayedHeight = everyFrameTargetHeight[i];
            targetDelayedLocalPosition = everyFrameTargetLocalPosition[i];
        }
        else
        {
            // Walks back from the newest slot, summing dt until delayedTime is reached and adding
            // one to the offset per step. Example: with dt 0.02 and delayedTime 0.05 the sums are
            // 0.02, 0.04 and 0.06, so slot end-2 is used and the offset is 2. If the walk reaches
            // the start slot first, the delayed height falls back to the target's current y and
            // the search runs again next frame.
            targetDelayedIndexOffset = 0;
            while (true)
            {
                if (this.everyFrameStart == i)
                {
                    targetDelayedHeight = followCamera.targetObject.transform.localPosition.y;
                    t = 0;
                    break;
                }

                t += everyFrameDt[i];
                if (t >= delayedTime)
                {
                    isInitDelayedData = true;
                    targetDelayedHeight = everyFrameTargetHeight[i];
                    targetDelayedLocalPosition = everyFrameTargetLocalPosition[i];
                    t = 0;
                    break;
                }
                if (i == 0)
                    i = this.everyFrameDt.Length;
                i--;

                targetDelayedIndexOffset++;
                i = i % everyFrameDt.Length;
            }
        }

		float progress = 0;
		if (cameraGroundLevelDuration >= 0) {
			cameraGroundLevelDuration += Player.dt;
			// Example: easing from 0 to 2 over 0.2 s gives progress 0.5 and level 1 after 0.1 s;
			// once progress reaches 1, the level snaps to the end value and the tween stops.
			progress = cameraGroundLevelDuration / cameraGroundLevelTotalTime;
			this.cameraGroundLevel = cameraGroundLevelStart + (cameraGroundLevelEnd - cameraGroundLevelStart) * progress;
			if (progress >= 1) {
				this.cameraGroundLevel = cameraGroundLevelEnd;
				cameraGroundLevelDuration = -1;
			}
		}

		// deltaHeight is held at -5 or more unless the player is in fallDie or isFever, so the
		// offsets below use at most 5 units of drop.
		float deltaHeight = Player.sharedPlayer ().transform.localPosition.y - cameraGroundLevel;
		if (deltaHeight < minCamHeightOffset) {
			if (!Player.sharedPlayer ().fallDie && !Player.sharedPlayer ().isFever) {
				deltaHeight = minCamHeightOffset;
			}
		}

		if (followCamera != null) {
			float cameraTargetHeight;
			if (this.manualCameraTargetY) {
				cameraTargetHeight = this.cameraHeigthOffset + 
					followCamera.cameraBaseHeight + 
						this.cameraTargetHeightSurplusUponAdjustHeightUp * 
						 (this.transform.localPosition.y - this.cameraHeigthOffset) / 
						 (this.playerLocalYUponAdjustHeightUp - this.cameraHeigthOffset);
			} else {
				// Example: with jumpCameraTargetHeightRatio 0.3 and deltaHeight 2, the target sits
				// 1.4 below this object's height plus cameraBaseHeight.
				cameraTargetHeight = this.transform.localPosition.y + followCamera.cameraBaseHeight -
									 deltaHeight * (1 - followCamera.jumpCameraTargetHeightRatio);
			}

			cameraTargetHeight += this.swimDownCameraTargetYOffset;

			this.cameraTarget.transform.localPosition = new Vector3 (this.cameraTarget.transform.localPosition.x, 
					cameraTargetHeight, this.transform.localPosition.z + followCamera.cameraBaseFront);
			followCamera.height = followCamera.heightBackUp - 
									deltaHeight * followCamera.jumpCameraTargetHeightRatio +
									deltaHeight * followCamera.jumpCameraHeightRatio +
									this.swimDownCameraHeightOffset;
		} else {
			Debug.Log ("road follower follow camera is NULL");
		}

		// yFreezeDuration is reset only when the check below fires, so it adds up every qualifying
		// frame, not only consecutive ones.
		if (Mathf.Abs(Player.sharedPlayer().basicMovement.GetVelocityY()) < 0.001 && Player.sharedPlayer().basicMovement.GetNowSpecialRoadPath() != null) {
			yFreezeDuration += Player.dt;
		}

		if (yFreezeDuration > 0.05f 
			&& cameraGroundLevelDuration < 0
			&& Player.sharedPlayer().basicMovement.GetNowSpecialRoadPath() != null) { //CameraTransition Groundlevel Respectivly
			yFreezeDuration = 0;
			if (Mathf.Abs (Player.sharedPlayer().basicMovement.GetCurrentGroundLevel() - cameraGroundLevel) > 0.001) {
				// When deltaHeight is at the clamp, the level first moves to 5 above this object's
				// local y, so the 0.2 s tween starts from there.
				if (deltaHeight <= minCamHeightOffset) {
					cameraGroundLevel = transform.localPosition.y - minCamHeightOffset;
				}
				StartTweenCameraGroundLevel (Player.sharedPlayer().basicMovement.GetCurrentGroundLevel (), 0.2f);
			}
		}
	}

	/// <summary>
	/// Each property reads or writes one axis of cameraTarget's local position and keeps the other
	/// two; Update overwrites X from the player each frame.
	/// </summary>
	public float CameraPositionX
	{
		get{
			return cameraTarget.transform.localPosition.x;
		}
		set{
			this.cameraTarget.transform.localPosition = new Vector3(value,cameraTarget.transform.localPosition.y,cameraTarget.transform.localPosition.z);
		}
	}
	public float CameraPositionY
	{
		get{
			return cameraTarget.transform.localPosition.y;
		}
		set{
			this.cameraTarget.transform.localPosition = new Vector3(cameraTarget.transform.localPosition.x,value,cameraTarget.transform.localPosition.z);
		}
	}
}
