using System.Collections;
using UnityEngine;

/// <summary>
/// The push map page. Opened from home on PUSH_MAP_PAGE, it copies the page prefab under itself and lays one node a
/// main-task step up to the player's (GetPushMapNormalTaskStep); a tapped node fills and opens the level's detail
/// page with its step's task and grade (the step + 1). The detail page hands the grade on here for the tool bar, whose
/// start (START_GAME_PUSH_MAP) spends one stamina and starts the run of that grade's map in mode 16.
/// </summary>
public class PushMapController : MonoBehaviour
{
	public int pushMapGrade;

	void Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_SHOW + NavigationStep.PUSH_MAP_PAGE.ToString ());
		NotificationCenter.DefaultCenter.AddObserver (this, NavigationController.UI_NAVIGATION_HIDE + NavigationStep.PUSH_MAP_PAGE.ToString ());
		NotificationCenter.DefaultCenter.AddObserver (this, NotificationConstant.START_GAME_PUSH_MAP);
		// Back home, the pushed map of the last run is cleared, so a run started otherwise plays the normal map.
		PreviewLabs.PlayerPrefs.SetString (UiGuiButton.CHEAT_PUSH_MAP_LOAD_MAP, "0", true);
	}

	public void SetPushMapGrade (int grade)
	{
		pushMapGrade = grade;
	}

	// The home page's map button.
	void PushMapPageShow ()
	{
		Hashtable data = new Hashtable ();
		data.Add (NavigationController.CURRENT_NAVIGATION_KEY, NavigationStep.PUSH_MAP_PAGE);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_NAVIGATION_PAGE_SHOW, data);
	}

	void UiNavigationShowPUSH_MAP_PAGE ()
	{
		UiNavigationHidePUSH_MAP_PAGE ();
		GameObject page = Instantiate (Resources.Load ("PagePrefab/PushMapPageContainer")) as GameObject;
		page.transform.parent = transform;
		page.transform.localScale = Vector3.one;
		page.transform.localPosition = Vector3.zero;
		// The nodes go up the scroll view's list, each sending its tap here.
		Transform nodes = page.transform.GetChild (0).GetChild (0).GetChild (0);
		for (int step = 0; step <= ServiceFactory.SharedFactory.GetTaskService ().GetPushMapNormalTaskStep (); step++) {
			GameObject node = Instantiate (Resources.Load ("UI/UIPrefab/PushMapsNode")) as GameObject;
			node.name = "PushMapsNode" + step;
			node.transform.parent = nodes;
			node.transform.localScale = Vector3.one;
			node.transform.localPosition = new Vector3 (0, step * 200, 0);
			node.transform.GetChild (1).GetComponent<UILabel> ().text = "" + (step + 1);
			node.GetComponent<MyButton> ().target = gameObject;
		}
	}

	void UiNavigationHidePUSH_MAP_PAGE ()
	{
		for (int i = 0; i < transform.childCount; i++) {
			Destroy (transform.GetChild (i).gameObject);
		}
		// Destroy waits for the frame's end: detached, the new page is child 0 at once.
		transform.DetachChildren ();
	}

	void OpenNormalDetail (MyButton node)
	{
		int step = int.Parse (node.name.Substring ("PushMapsNode".Length));
		GetComponentInChildren<NormalDetailPage> ().SetNormalDetailPanelData (ServiceFactory.SharedFactory.GetTaskService ().GetMainTaskWithStepId (step), step + 1);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_PUSHMAP_NORMAL_DETAIL_SHOW);
	}

	// The tool bar's start: the grade's map is "level_map" and its main task's id, which the level map selector reads.
	void StartGamePushMap ()
	{
		Task task = ServiceFactory.SharedFactory.GetTaskService ().GetMainTaskWithStepId (pushMapGrade - 1);
		ServiceFactory.SharedFactory.GetUserInfoService ().AddStrengthCount (-1, true);
		PreviewLabs.PlayerPrefs.SetString (UiGuiButton.CHEAT_PUSH_MAP_LOAD_MAP, "level_map_" + task.id, true);
		GameStarter.SharedGameStarter.StartGame (16);
	}
}
