// The game scene's parts for the run's special sections: the fever follower builds the fever roads as the road follower
// builds the normal ones, and Momo's "fish-far" (Player's fever switches hide and show its second child).
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void GameSpecial(GameObject momo, Player player)
		{
			GameObject fever = momo.transform.Find("FeverFollowerTrigger").gameObject;
			foreach (System.Type type in new[] { typeof(RoadManager), typeof(FeverRoadSelector), typeof(PatternManager), typeof(RoadCreateManager), typeof(TurningCamera), typeof(RoadFollowerCreateRoadTrigger) })
				fever.AddComponent(type);
			player.GetComponent<FeverModeManager>().feverTime = 10f;
			GameObject fish = Make("fish-far", momo.transform);
			Make("Fish", fish.transform);
			Make("Bubbles", fish.transform);
		}
	}
}
