/*
 * Builds the tool upgrade page when navigation shows it and removes it when navigation hides it.
 * On show, it destroys any existing children, instantiates the ToolUpgradeContainer prefab,
 * renames each tool row to its index ("0", "1", …) for ToolSelfUpdate to parse, and posts
 * UI_TOOL_SELF_RENEWAL so the rows fill themselves.
 */
using UnityEngine;

public class ToolUpgradeController : MonoBehaviour {
	
	private GameObject toolList;
	private GameObject toolUpgradePage;
	
	void Start () {
        NotificationCenter.DefaultCenter.AddObserver(this, NavigationController.UI_NAVIGATION_SHOW + NavigationStep.TOOL_UPGRADE_PAGE);
        NotificationCenter.DefaultCenter.AddObserver(this, NavigationController.UI_NAVIGATION_HIDE + NavigationStep.TOOL_UPGRADE_PAGE);	 
	}
	
	public void InitializeData()
	{
		toolList = transform.GetChild(0).GetChild(0).GetChild(0).gameObject;
		toolUpgradePage = transform.GetChild(0).gameObject;
		for(int i = 0; i < toolList.transform.childCount; i++)
		{
			toolList.transform.GetChild(i).gameObject.name = i.ToString();
		}
	}
	
	public void UiNavigationShowTOOL_UPGRADE_PAGE()
	{
		if(transform.childCount > 0)
		{
			for(int p = 0; p < transform.childCount; p++  )
			{
				Destroy(transform.GetChild(p).gameObject);
			}
			// Destroy only takes effect at the end of the frame. Detaching makes the new container
			// child 0 before InitializeData reads GetChild(0).
			transform.DetachChildren();
		}
		GameObject go = Instantiate(Resources.Load("PagePrefab/ToolUpgradeContainer")) as GameObject;
		go.transform.parent = transform;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = Vector3.zero;
		InitializeData();
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_TOOL_SELF_RENEWAL);
	}
	
	public void UiNavigationHideTOOL_UPGRADE_PAGE()
	{
		Destroy(transform.GetChild(0).gameObject);
	}
}
