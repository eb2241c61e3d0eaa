// The run's HUD beside the score: the score multiplier and what the next relay would make it, the playing UI
// (energy bar, kill count, the kill effect's anchor, dug into by child index), the distance milestone, and the blood
// icons on the player shown and hidden with the blood.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void PlayingHud(Transform ui, Transform player)
		{
			Make("Multiplier", ui, typeof(UILabel), typeof(UIMultiplier));
			Make("MultiplierDelta", ui, typeof(UILabel), typeof(UIMultiplierDelta));
			GameObject playing = Make("PlayingUi", ui, typeof(JinXPlayingUiController));
			Make("Energy", playing.transform, typeof(UISlider));
			Make("Label", Make("KillCount", playing.transform).transform, typeof(UILabel));
			Make("Child2", playing.transform);
			Make("KillAddAnchor", playing.transform);
			MakeInactive("Label", Make("NewDistance", ui, typeof(UINewDistance)).transform, typeof(UILabel));
			player.Find("Blood").gameObject.AddComponent<JinXBloodController>();
		}
	}
}
