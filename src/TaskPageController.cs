using UnityEngine;

/// <summary>
/// The task page. isFromTaskPage is set while a page was opened from the task page, so closing
/// that page (or leaving a shortage popup for the market) brings the task page back.
/// </summary>
public class TaskPageController : MonoBehaviour
{
	public static bool isFromTaskPage = false;
}
