/// <summary>
/// Resizes and moves this object to fit the screen's width-to-height ratio against a 640x1136
/// layout, when the UI_ADJUST_SCREEN notification registered in Awake arrives.
/// </summary>
public class KeepAspectRatioScaler : UnityEngine.MonoBehaviour
{
    private void Awake()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.UI_ADJUST_SCREEN);
    }
    
    private void AdjustScreen()
    {
        float curScreenRatio = UnityEngine.Screen.width * 1f / UnityEngine.Screen.height;
        float preferScreenRatio = (float)(640 * 1.0 / 1136);
        // For a 768x1024 screen, scale = 0.75 / 0.5634 ≈ 1.331 and adjust = -0.331 * 1136 / 2 ≈
        // -188.
        float scale = curScreenRatio/preferScreenRatio;
        float adjust = -(scale - 1) * 1136 /2;
        float screenRatioStandard = 2.0f/3;

        if (curScreenRatio != preferScreenRatio)
        {
            this.transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
            // The shift is added to the current y, so each call moves the object again from
            // wherever it is.
            this.transform.localPosition = new UnityEngine.Vector3(this.transform.localPosition.x, this.transform.localPosition.y + adjust, this.transform.localPosition.z);
        }

        // Screens wider than 2:3 shrink the scale by twice the excess: for 768x1024 that gives
        // 1.331 - 2 * 0.0833 ≈ 1.165, and y then rises by 0.165 * 568 + 1 ≈ 95.
        if (curScreenRatio > screenRatioStandard)
        {
            this.transform.localScale = new UnityEngine.Vector3(scale - (curScreenRatio - screenRatioStandard) * 2
                    , scale - (curScreenRatio - screenRatioStandard) * 2
                    , scale - (curScreenRatio - screenRatioStandard) * 2);

            adjust = (scale - (curScreenRatio - screenRatioStandard) * 2 - 1) * 1136 / 2;
            this.transform.localPosition = new UnityEngine.Vector3(this.transform.localPosition.x, this.transform.localPosition.y + adjust + 1, this.transform.localPosition.z);
        }
    }
}
