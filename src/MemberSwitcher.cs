/*
 * Shows the team's next member as a pickup on the track and hands play over to that member when
 * the player runs into it. Reset asks SelectCharacter for the model after the current one, takes
 * it from the shared ObjectPool and strips it down to a still display. OnTriggerEnter returns that
 * model to the pool, replays the hand-over effects and calls SwitchToNextMember, so the playing
 * model becomes the one that was shown. The pickup is hidden in challenge mode and when the
 * line-up has at most one member.
 */
using UnityEngine;
using System.Collections;

public class MemberSwitcher : PoolObjectBehavior {
	private GameObject container;
	private GameObject avatar;
	private GameObject guangshuContainer;
	private GameObject avatarContainer;
	
	/// <summary>
	/// Child 0 holds everything visible; inside it, child 0 is what fadeOut later hides and child 1
	/// is the parent for the pooled avatar.
	/// </summary>
	void Awake () {
		container = transform.GetChild(0).gameObject;
		guangshuContainer = container.transform.GetChild(0).gameObject;
		avatarContainer = container.transform.GetChild(1).gameObject;
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	public override void Reset (Transform bornTransform, Transform localTransform) {
		string avatarName = Player.sharedPlayer().GetComponent<SelectCharacter>().GetNextMemberModel();
		// An avatar from an earlier use is still parented here, so it goes back to the pool before
		// a new one is taken.
		if(avatarContainer.transform.childCount > 0) {
			ObjectPool.DefaultObjectPool.returnObjectToPool(avatar);
		}
		avatar = ObjectPool.DefaultObjectPool.GetObjectFromPool(avatarName);
		avatar.transform.parent = avatarContainer.transform;
		avatar.transform.localPosition = Vector3.zero;
		avatar.transform.localRotation = Quaternion.identity;
		avatar.transform.localScale = Vector3.one;
		// The display copy gets its shadow, lane-switch effects and child 2 turned off;
		// SelectCharacter.SelectRole turns the same parts on for the playing model.
		avatar.transform.GetChild(0).GetComponent<ShadowController>().enabled = false;

		SwitchLaneParticleTurner switchTurner = avatar.transform.GetChild(1).GetChild(0).GetComponent<SwitchLaneParticleTurner>();
		switchTurner.EndBlink();
		switchTurner.enabled = false;
		avatar.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<SwitchLaneAnimation>().enabled = false;
		avatar.transform.GetChild(2).gameObject.SetActive(false);

		guangshuContainer.SetActive(true);
		if(ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() == GameMode.CHALLANGE) {
			container.SetActive(false);
		}
		// With one member or none there is nobody to switch to, so the collider is disabled too
		// and OnTriggerEnter cannot fire.
		if(ServiceFactory.SharedFactory.GetLineUpService().GetContinuousLineUp().Length <= 1) {
			container.SetActive(false);
			transform.GetComponent<BoxCollider>().enabled = false;
		}
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "PlayerNoumenon" && !Player.sharedPlayer().isSuccessMode) {

			if(ServiceFactory.SharedFactory.GetGameModeService().GetCurrentGameMode() == GameMode.CHALLANGE) {
				return;
			}
			ObjectPool.DefaultObjectPool.returnObjectToPool(avatar);
			GameObject auraCloud = GameObject.Find("paishoujieli_container");
			// Turning the child off and on again restarts its effects from the beginning.
			auraCloud.transform.GetChild(0).gameObject.SetActive(false);
			auraCloud.transform.GetChild(0).gameObject.SetActive(true);
			GameObject paishoubomb_controller = GameObject.Find("paishoubomb_controller");
			paishoubomb_controller.transform.GetChild(0).gameObject.SetActive(false);
			paishoubomb_controller.transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("beishu_ui").GetComponent<Animation>().Play();

			Player.sharedPlayer().GetComponent<SelectCharacter>().SwitchToNextMember();
			if (paishoubomb_controller == null) {
				paishoubomb_controller = GameObject.Find ("paishoubomb_controller");	
			}

			ServiceFactory.SharedFactory.GetTaskService().OnKPIChanged(TaskService.TARGET_TYPE_JIELI, 1);
			if (Player.sharedPlayer().SkillScoreMultiplier != 0) {
				// The label shows the multiplier plus 0.5 with one decimal, so a multiplier of 1.5
				// gives "x2.0"; a multiplier of 0 gives "x0.5".
				paishoubomb_controller.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).gameObject.transform.GetComponent<UILabel>().text = "x" + (Player.sharedPlayer ().SkillScoreMultiplier + 0.5f).ToString("f1");
			} else {
				paishoubomb_controller.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).gameObject.transform.GetComponent<UILabel>().text = "x" + 0.5f.ToString("f1");
			}

			Player.sharedPlayer().OnJieLi();
			StartCoroutine(fadeOut());
		}
	}
	IEnumerator fadeOut() {
		yield return new WaitForSeconds(0);
		guangshuContainer.SetActive(false);
	}
}
