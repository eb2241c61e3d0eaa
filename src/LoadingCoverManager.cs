using UnityEngine;

/// <summary>
/// Loading cover manager.
/// 負責處理GameScene的Loading cover
/// </summary>
public class LoadingCoverManager : MonoBehaviour
{
    private GameObject loadingCoverObj;

	// Use this for initialization
	void Start ()
    {
        // Child 0 must be the cover. Start must run before either handler, or loadingCoverObj is
        // still null.
        NotificationCenter.DefaultCenter.AddObserver(this, JinXNotificationConstant.JINX_LOADING_COVER_SHOW);
        NotificationCenter.DefaultCenter.AddObserver(this, JinXNotificationConstant.JINX_LOADING_COVER_HIDE);
        loadingCoverObj = transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void JinxLoadingCoverShow()
    {
        loadingCoverObj.SetActive(true);
    }

    void JinxLoadingCoverHide()
    {
        loadingCoverObj.SetActive(false);
    }
}
