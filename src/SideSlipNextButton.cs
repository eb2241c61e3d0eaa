using UnityEngine;

/// <summary>
/// Pages the role list forward through the UIStageItemMove on rolePanel.
/// </summary>
public class SideSlipNextButton : MonoBehaviour {
	public GameObject rolePanel;
	private UIStageItemMove uiStageItemMoveScript;

	// Use this for initialization
	void Start () {
		// rolePanel must carry a UIStageItemMove, or OnClick throws on a null reference.
		uiStageItemMoveScript = rolePanel.GetComponent<UIStageItemMove>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		uiStageItemMoveScript.nextPage ();
	}
}
