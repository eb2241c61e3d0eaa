// The game scene's parts for the run's special sections: the fever follower builds the fever roads as the road follower
// builds the normal ones, Momo's "fish-far" (Player's fever switches hide and show its second child), and what a relay point
// (MemberSwitcher) finds: the aura and the multiplier pop-up it restarts (child 0 of each; the pop-up's label four levels
// down) and the HUD's multiplier animation; the boss that follows the runner (its Animator driven by BossSwitchLaneAnimation) and
// the playing UI that BossPlayingUiOutorInScreen moves out and in, dug into by child index.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void GameSpecial(GameObject momo, Player player)
		{
			GameObject fever = momo.transform.Find("FeverFollowerTrigger").gameObject;
			foreach (System.Type type in new[] { typeof(RoadManager), typeof(FeverRoadSelector), typeof(PatternManager), typeof(RoadCreateManager), typeof(TurningCamera) })
				fever.AddComponent(type);
			player.GetComponent<FeverModeManager>().feverTime = 10f;
			GameObject fish = Make("fish-far", momo.transform);
			Make("Fish", fish.transform);
			Make("Bubbles", fish.transform);
			Make("Aura", Make("paishoujieli_container", null).transform);
			Transform ui = GameObject.Find("UI Root").transform;
			Make("Label", Make("Text", Make("Panel", Make("Pop", Make("paishoubomb_controller", ui).transform).transform).transform).transform, typeof(UILabel));
			Make("beishu_ui", ui, typeof(Animation));
			Make("Boss", momo.transform, typeof(Animator), typeof(BossSwitchLaneAnimation));
			GameObject playing = Make("BossPlayingUi", ui, typeof(BossPlayingUiOutorInScreen));
			foreach (string panel in new[] { "Pause", "ScoreAnchor", "Child2", "CoinAnchor", "BeishuController", "Child5", "Child6", "Child7", "Child8", "Child9",
				"ChallengePlayingUi", "MainTaskPanel", "MainTaskPanelNormal", "EventMileStoneFinish", "EventTarget", "PushMapTaskPanel" })
				Make(panel, playing.transform);
		}
	}
}
