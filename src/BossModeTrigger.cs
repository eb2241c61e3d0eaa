using UnityEngine;

/// <summary>
/// The start (startBoss) or the end of a boss section that the level data sets on the road. At the start the player is
/// in boss mode, the boss comes in (onEntry) and the playing UI's top-left panels go out of the screen; the boss
/// attackers laid along the section show as the runner nears them. At the end the boss escapes, its attackers go back
/// to the pool, the panels come back and boss mode ends.
/// </summary>
public class BossModeTrigger : MonoBehaviour {
	public bool startBoss;

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name != "PlayerNoumenon" || Player.sharedPlayer().GetIsBossMod() == startBoss) {
			return;
		}
		if (startBoss) {
			Player.sharedPlayer().SetIsBossMod(true);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.BOSS_INGAME_ON_ENTRY);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_UI_OUTOF_TOPLEFT_SCREEN);
		} else {
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.BOSS_INGAME_ON_ESCAPE);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_BOSS_RECYCLE_ATTACKER);
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationConstant.INGAME_UI_INTO_TOPLEFT_SCREEN);
			Player.sharedPlayer().SetIsBossMod(false);
		}
	}
}
