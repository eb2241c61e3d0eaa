// The home scene's task page (its children are the page: the two tabs, the main task, the daily panel and the
// buttons that TaskPageControllerButton forwards) and badge page (its controller copies the page prefab under
// itself on show), with their buttons on the home page.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void TaskAndBadgePages(GameObject root, GameObject home)
		{
			GameObject tasks = Make("TaskPage", root.transform, typeof(TaskPageController), typeof(TaskBadgeDataProvider));
			// Each tab (a MyButton sending Click) shows children 0 and 2 when chosen, child 1 when not.
			foreach ((string name, System.Type tab, bool chosen) in new[] { ("0-MainTaskTab", typeof(MainTaskTab), true), ("1-DailyTaskTab", typeof(DailyTaskTab), false) })
			{
				GameObject go = Button(name, tasks.transform, null, "Click", tab);
				Make("Chosen", go.transform).SetActive(chosen);
				Make("Normal", go.transform).SetActive(!chosen);
				Make("Arrow", go.transform).SetActive(chosen);
				go.SetActive(false);
			}
			// The main tab also shows its list again (the daily tab shows its own, HomePagesScene.cs).
			MyButton show = tasks.transform.GetChild(0).gameObject.AddComponent<MyButton>();
			show.onClickName = "MainTaskShow";
			show.isHavePictureChange = true;
			tasks.transform.GetChild(0).gameObject.AddComponent<TaskPageControllerButton>();
			GameObject main = MakeInactive("MainTask", tasks.transform);
			foreach (string label in new[] { "Desc", "Progress", "Reward" }) Make(label, main.transform, typeof(UILabel));
			Make("Bar", main.transform, typeof(UISlider));
			MakeInactive("DailyTask", tasks.transform);
			foreach ((string name, string method) in new[] { ("GetRewardButton", "GetMainTaskReward"), ("GoButton", "GotoTaskPageButton"), ("CloseButton", "TaskPanelHide") })
				Button(name, tasks.transform, null, method, typeof(TaskPageControllerButton)).SetActive(false);

			GameObject badges = Make("BadgePage", root.transform, typeof(BadgePageControllerNew));
			Button("TaskButton", home.transform, tasks, "TaskPanelShow");
			Button("BadgeButton", home.transform, badges, "BadgePanelShow");
		}
	}
}
