/*
 * Trigger that, while the player is alive, posts the start-fever notification when the object
 * named PlayerNoumenon enters, then hides itself until ResetDatas re-enables it.
 */
using UnityEngine;
using Holoville.HOTween;

public class EnterInFeverModeTrigger : PathAwareObject {

		void OnTriggerEnter (Collider other)
		{
				if (other.gameObject.name == "PlayerNoumenon") {
						if (Player.sharedPlayer ().alive == false) {
								return;
						}
						
						NotificationCenter.DefaultCenter.PostNotification (this, JinXNotificationConstant.STARTEFEVER);
						this.gameObject.SetActive (false);
				}
		}

		public override void ResetDatas ()
		{
				this.gameObject.SetActive (true);
		}

}
