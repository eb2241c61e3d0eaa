using UnityEngine;

/// <summary>
/// iPhone4/4S 中超炫酷显示3D分身动画效果，但是其他特殊屏幕的尺寸比为16/9（1.778）的修正
/// </summary>
public class FixScreenSProportion : MonoBehaviour
{
	// Use this for initialization
	void  Start ()
	{
		// Width over height; 0.5625 means a 9:16 portrait screen.
		float sProportion  = Screen.width * 1.0f / Screen.height;
		float normalPro = 0.5625f;//这代表9/16，16：9对应的倒数
		if(sProportion != normalPro)
		{
			float originX = transform.localScale.x;
			// Scales x by the aspect ratio's size against 9:16; at 640x960 this is 0.667/0.5625,
			// about 1.185 times the original x.
			float scaleX = sProportion / normalPro * originX;
			transform.localScale = new Vector3 (scaleX, transform.localScale.y, transform.localScale.z);
		}
	}
	
	// Update is called once per frame
	void  Update ()
	{
		
	}
}
