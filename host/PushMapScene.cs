// The home scene's push map page: its controller (the page is a prefab copied under it on show) and the home page's
// map button that opens it.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void PushMapPage(GameObject root, GameObject home)
		{
			GameObject map = Make("PushMapPage", root.transform, typeof(PushMapController));
			Button("MapButton", home.transform, map, "PushMapPageShow");
		}
	}
}
