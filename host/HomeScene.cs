// The home scene "UI_0320_Final": the UI root and the pages its scripts look up.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void Home()
		{
			GameObject root = Make("UI Root", null);
			Make("Camera", root.transform, typeof(Camera), typeof(UICamera));
			GameObject setting = Make("SettingPanel", root.transform, typeof(SettingPanelActive));
			GameObject panel = MakeInactive("Panel", setting.transform);
			Make("CloseButton", panel.transform, typeof(SettingClose));
		}
	}
}
