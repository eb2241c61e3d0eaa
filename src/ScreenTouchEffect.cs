using UnityEngine;


public class ScreenTouchEffect : MonoBehaviour {
	
	/// <summary>
	/// 触摸音效
	/// </summary>
	private AudioSource touchSound;
	
	/// <summary>
	/// 点击音效
	/// </summary>
	private AudioSource clickSound;
	
	/// <summary>
	/// 通知数据中触摸位置的Key
	/// </summary>
	public static string POSITION_KEY = "position";
	
	/// <summary>
	/// 当前帧是否已被显示标志位
	/// </summary>
	private bool playedAtCurrentFrame = false;
	
	/// <summary>
	/// 上一帧是否被触摸的标志位
	/// </summary>
	private bool touchedLastFrame = false;
	
	/// <summary>
	/// 水面波纹特效
	/// </summary>
	private GameObject waveEffect;
	
	/// <summary>
	/// 触摸位置信息
	/// </summary>
	private Vector3 touchPosition;
	
	// Use this for initialization
	void Start () {
		// Requires at least two AudioSource components; the second is the click sound.
		clickSound = GetComponents<AudioSource>()[1];
		
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_SHOW_CLICK_EFFECT);
		NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_SHOW_TOUCH_EFFECT);
	}
	
	/// <summary>
	/// 展示水面波纹特效
	/// </summary>
	private void ShowWaveEffect(Vector3 screenPos){
		if(waveEffect == null){
			waveEffect = GameObject.Find("bowen");
		}
		// Result is currently unused.
		float currentResolutionRate = (640f / Screen.width);
	}
	
	/// <summary>
	/// 在某位置展示用于显示触摸的效果
	/// </summary>
	/// <param name='screenPos'>
	/// 触摸屏幕的位置
	/// </param>
	private void ShowTouchEffect(Vector3 screenPos){
		playedAtCurrentFrame = true;
		ShowWaveEffect(screenPos);
	}
	
	/// <summary>
	/// 在某位置展示用于显示触摸的效果，并播放点击音效
	/// </summary>
	/// <param name='notif'>
	/// 包含触摸屏幕位置的通知
	/// </param>
	private void ShowClickEffect(Notification notif){
		playedAtCurrentFrame = true;
		// The notification data must hold a Vector3 under POSITION_KEY or the cast throws.
		ShowWaveEffect((Vector3)notif.data[POSITION_KEY]);
		clickSound.Play();
	}
	
	// Update is called once per frame
	void Update () {
		// A touch from the previous frame is played one frame late only if no click effect already
		// played, so one tap does not produce both.
		if(touchedLastFrame && !playedAtCurrentFrame){
			ShowTouchEffect(touchPosition);
		}
		touchedLastFrame = false;
		
		if(Input.touchCount > 0){
			var touch = Input.GetTouch(0);
			
			switch(touch.phase){
				//触摸开始，播放效果
				case TouchPhase.Began:
					if(!playedAtCurrentFrame){
						touchPosition = touch.position;
						touchedLastFrame = true;
					}
					break;
					
			}
		}
		// Non-short-circuit &, both sides are always evaluated.
		if(Input.GetMouseButtonDown(0) & !playedAtCurrentFrame){
			touchPosition = Input.mousePosition;
			touchedLastFrame = true;
		}
		
		
		// Cleared at the end so a click notification handled before the next Update suppresses the
		// delayed touch effect.
		playedAtCurrentFrame = false;
	}
}
