// The home scene's daily sign-in: the controller that copies the seven-day page under itself on show (the home page
// pops it up at the start while today's prize is still to take).
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void SignInPage(GameObject root)
		{
			Make("SignInPage", root.transform, typeof(SignInPageController));
		}
	}
}
