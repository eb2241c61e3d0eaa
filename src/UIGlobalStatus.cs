/*
 * Lazily creates one UIGlobalStatus on a new GameObject that is kept across scene loads, next to a
 * static first-run flag.
 */
using UnityEngine;

public class UIGlobalStatus : MonoBehaviour {
	private	 static UIGlobalStatus	_sharedStatus;
	public static bool isFristRunUI = false;
	public static UIGlobalStatus SharedUIGlobalStatus
	{
		get
		{
			if (_sharedStatus == null) {
				GameObject	gameObj = new GameObject("Default UIGlobalStatus");
				DontDestroyOnLoad (gameObj);
				_sharedStatus = gameObj.AddComponent<UIGlobalStatus>();
			}
			return	_sharedStatus;
		}
	}
}
