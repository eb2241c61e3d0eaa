/*
 * Fills a stage detail popup from a Task and a level number, and lets the player either start the
 * stage or go to the stamina shortage flow. Start caches widgets by fixed child-index paths and
 * records where the level digits sit, so the prefab hierarchy must keep that layout.
 * SetNormalDetailPanelData clears and rebuilds up to two reward slots from a template, writes the
 * description and the number, and stores the level in nowPushMapGrade. GoToBoosToolBuyPanel later
 * hands that stored level to PushMapController. EnterNormalDetailPanel and RetrunForward only show
 * or hide the popup root, child 0.
 */
using UnityEngine;

public class NormalDetailPage : MonoBehaviour
{
		UILabel NormalLevelName;
		UILabel NormalLevelDestination;
		GameObject rewardParent;
		/// <summary>
		/// Template kept at index 0 under rewardParent; each shown reward is a clone of it, and
		/// clearing old rewards leaves it in place.
		/// </summary>
		GameObject rewardTempPrefab;
		//解决显示问题   将分割线进行赋值  默认为隐藏
		GameObject fengexian;
		//关卡类型为1时显示的超小图标
		GameObject superIcon;
		//记录当前关卡的难度编号
		public  int nowPushMapGrade;
		// The ones labels' x as laid out, where a single-digit level puts them back.
		float onesX;

		/// <summary>
		/// Runs before any panel data is set, so onesX records the ones label's untouched layout x;
		/// every index path here must match the prefab's child order.
		/// </summary>
		void Start ()
		{
				NormalLevelName = transform.GetChild (0).GetChild (1).GetChild (0).GetComponent<UILabel> ();
				NormalLevelDestination = transform.GetChild (0).GetChild (3).GetChild (11).GetComponent<UILabel> ();
				rewardParent = transform.GetChild (0).GetChild (6).gameObject;
				rewardTempPrefab = transform.GetChild (0).GetChild (6).GetChild (0).gameObject;
		fengexian = transform.GetChild (0).GetChild (4).GetChild (13).gameObject;
		superIcon = transform.GetChild (0).GetChild (7).gameObject;
		onesX = transform.GetChild (0).GetChild (1).GetChild (5).localPosition.x;
		
		NotificationCenter.DefaultCenter.AddObserver (this, 
				                                              NotificationConstant.UI_PUSHMAP_NORMAL_DETAIL_SHOW);
				NotificationCenter.DefaultCenter.AddObserver (this, 
				                                              NotificationConstant.UI_PUSHMAP_NORMAL_DETAIL_HIDE);
		}

		/// <summary>
		/// Hides only the popup root, child 0; this component stays active, so
		/// EnterNormalDetailPanel can show the root again.
		/// </summary>
		public void RetrunForward ()
		{
				transform.GetChild (0).gameObject.SetActive (false);
		}

		/// <summary>
		/// Starting a stage needs at least one stamina point. With zero or less the popup stays
		/// open and the stamina shortage notification is posted instead, which PayorController
		/// registers for.
		/// </summary>
		public void GoToBoosToolBuyPanel ()
		{
				int currentStamina = ServiceFactory.SharedFactory.GetUserInfoService ().GetStrengthCount ();
		if (currentStamina > 0) {
						RetrunForward ();
						NotificationCenter.DefaultCenter.PostNotification (this, 
				                                                   NotificationConstant.SHOW_PUSH_MAP_TOOL_CONTROLL);
			//向推图工具条传递 关卡的索引
			transform.parent.parent.GetComponent<PushMapController> ().SetPushMapGrade (nowPushMapGrade);
			Debug.LogError ("nowPushMapGrade   "+nowPushMapGrade);
		}else{
			NotificationCenter.DefaultCenter.PostNotification (this, 
			                                                   NotificationConstant.UI_STAMINA_SHORTAGE);
		}
		}
		
		public void EnterNormalDetailPanel ()
		{
				transform.GetChild (0).gameObject.SetActive (true);
		}
	
		/// <summary>
		/// Rebuilds the popup for one stage: rewards, description and levelType come from task, and
		/// the shown number comes from levelGrade, which is also kept for GoToBoosToolBuyPanel.
		/// Call it only after Start, because every cached field is null before that.
		/// </summary>
		public void SetNormalDetailPanelData (Task task, int levelGrade)
		{
		
				// Removes every clone left by an earlier call but keeps the template at index 0.
				// Destroy takes effect at frame end, so childCount stays the same while the loop
				// runs and each old clone is reached.
				if (rewardParent.transform.childCount > 1) {
						for (int i=1; i<rewardParent.transform.childCount; i++) {
								Destroy (rewardParent.transform.GetChild (i).gameObject);
						}
				}
				// With no rewards nothing is spawned and the divider keeps whatever state it had;
				// with more than two, only the first two are shown.
				if (task.rewards.Count == 1) {
						GameObject rewardClone = GameObject.Instantiate (rewardTempPrefab);
						rewardClone.transform.parent = rewardParent.transform;
						rewardClone.transform.localScale = Vector3.one;
						rewardClone.transform.localPosition = Vector3.zero;
						rewardClone.SetActive (true);
						SetRewardData (rewardClone, 0, task);
			//只有一个奖励时隐藏分割线
			fengexian.gameObject.SetActive(false);
				} else if (task.rewards.Count >= 2) {
			
						for (int j=0; j<2; j++) {
								GameObject rewardClone = GameObject.Instantiate (rewardTempPrefab);
								rewardClone.transform.parent = rewardParent.transform;
								rewardClone.transform.localScale = Vector3.one;
								// The two slots sit symmetrically: j = 0 gives x = -78, and j = 1
								// gives -78 + 156 = 78.
								rewardClone.transform.localPosition = new Vector3 (-78f, 0, 0) + j * new Vector3 (156f, 0, 0);
								rewardClone.SetActive (true);
								SetRewardData (rewardClone, j, task);
						}
			//两个奖励时显示分割线
			fengexian.gameObject.SetActive(true);
				}

			// The spaces leave room for the number, which the separate digit labels set below
			// draw.
			NormalLevelName.text = "第         关";
	
		
		NormalLevelDestination.text = task.disc;
	
				// Children 4 and 5, and the second pair 6 and 7, act as a tens and a ones digit.
				// Level 7 shows "0" and "7" with the ones label back at onesX; level 12 hides the
				// "0" labels and puts "12" in the ones label at x = 70.
				if (levelGrade < 10) {
						transform.GetChild (0).GetChild (1).GetChild (4).GetComponent<UILabel> ().text = "0";
						transform.GetChild (0).GetChild (1).GetChild (6).GetComponent<UILabel> ().text = "0";
						// A two-digit level before may have hidden the "0" labels and moved the number.
						transform.GetChild (0).GetChild (1).GetChild (4).gameObject.SetActive (true);
						transform.GetChild (0).GetChild (1).GetChild (6).gameObject.SetActive (true);
						transform.GetChild (0).GetChild (1).GetChild (5).localPosition = new Vector3 (onesX, transform.GetChild (0).GetChild (1).GetChild (5).localPosition.y, transform.GetChild (0).GetChild (1).GetChild (5).localPosition.z);
						transform.GetChild (0).GetChild (1).GetChild (7).localPosition = new Vector3 (onesX, transform.GetChild (0).GetChild (1).GetChild (7).localPosition.y, transform.GetChild (0).GetChild (1).GetChild (7).localPosition.z);

				} else {
						transform.GetChild (0).GetChild (1).GetChild (4).gameObject.SetActive (false);
						transform.GetChild (0).GetChild (1).GetChild (6).gameObject.SetActive (false);
						transform.GetChild (0).GetChild (1).GetChild (5).localPosition = new Vector3 (70, transform.GetChild (0).GetChild (1).GetChild (5).localPosition.y, transform.GetChild (0).GetChild (1).GetChild (5).localPosition.z);
						transform.GetChild (0).GetChild (1).GetChild (7).localPosition = new Vector3 (70, transform.GetChild (0).GetChild (1).GetChild (7).localPosition.y, transform.GetChild (0).GetChild (1).GetChild (7).localPosition.z);
			
				}
				// Both ones labels get the whole number, so a level of 10 or more appears in full
				// in a single label.
				transform.GetChild (0).GetChild (1).GetChild (5).GetComponent<UILabel> ().text = "" + levelGrade;
				transform.GetChild (0).GetChild (1).GetChild (7).GetComponent<UILabel> ().text = "" + levelGrade;
			nowPushMapGrade=levelGrade;

			// Both branches set the icon's state, so a reused popup does not carry the icon over
			// from an earlier stage.
			if(task.levelType==1){
				superIcon.gameObject.SetActive(true);
			}else{
 				superIcon.gameObject.SetActive(false);
			}
		
		}


		/// <summary>
		/// Sets the reward data.
		/// </summary>
		/// <param name='rewardSlot'>
		/// Reward slot.
		/// </param>
		/// <param name='iRewardIndex'>
		/// I reward index.
		/// </param>
		private void SetRewardData (GameObject rewardSlot, int iRewardIndex, Task task)
		{
				// Hides the slot's own two placeholder children before the real reward visual is
				// added under it. rewardType must be non-empty, because Substring(0, 1) throws on
				// an empty string.
				rewardSlot.transform.GetChild (0).gameObject.SetActive (false);
				rewardSlot.transform.GetChild (1).gameObject.SetActive (false);
				// Types starting with "t" become a RewardCard prefab: GetRewardSprite(type,
				// true)[1] names the icon, and the count goes to the card's child 2.
				if ("t" == task.rewards[iRewardIndex].rewardType.Substring(0,1)) {
						GameObject prizeCardClone = Instantiate (Resources.Load ("UI/UIPrefab/RewardCard")) as GameObject;
						prizeCardClone.transform.parent = rewardSlot.transform;
						prizeCardClone.transform.localPosition = Vector3.zero;
						prizeCardClone.transform.localScale = new Vector3 (1.15f, 1.15f, 1.15f);
						string[] spriteNames = RewardService.GetRewardSprite (task.rewards [iRewardIndex].rewardType, true);
						prizeCardClone.transform.GetChild (0).GetChild (0).GetComponent<UISprite> ().spriteName = spriteNames [1];
						prizeCardClone.transform.GetChild (0).GetChild (0).GetComponent<UISprite> ().width = 68;
						prizeCardClone.transform.GetChild (0).GetChild (0).GetComponent<UISprite> ().height = 60;
						prizeCardClone.transform.GetChild (2).GetComponent<UILabel> ().text = "" + task.rewards [iRewardIndex].rewardCount;
						// For t011 to t014 the count is cleared and the name label, child 1, moves
						// 44 units right; t013 and t014 also shrink the icon from 68 x 60 to 48 x
						// 57.
						if (task.rewards [iRewardIndex].rewardType.Equals ("t011") || task.rewards [iRewardIndex].rewardType.Equals ("t012") || task.rewards [iRewardIndex].rewardType.Equals ("t013") || task.rewards [iRewardIndex].rewardType.Equals ("t014")) {
								prizeCardClone.transform.GetChild (1).localPosition = new Vector3 (prizeCardClone.transform.GetChild (1).localPosition.x + 44,
				                                               prizeCardClone.transform.GetChild (1).localPosition.y,
				                                               prizeCardClone.transform.GetChild (1).localPosition.z);
								prizeCardClone.transform.GetChild (2).GetComponent<UILabel> ().text = "";
								if (task.rewards [iRewardIndex].rewardType.Equals ("t013") || task.rewards [iRewardIndex].rewardType.Equals ("t014")) {
										prizeCardClone.transform.GetChild (0).GetChild (0).GetComponent<UISprite> ().width = 48;
										prizeCardClone.transform.GetChild (0).GetChild (0).GetComponent<UISprite> ().height = 57;
								}
						}
						
						// These depths order the card's parts among the popup's widgets, with the
						// second sprite of child 3 drawn above the first.
						prizeCardClone.transform.GetChild (3).GetChild (0).GetComponent<UISprite> ().depth = 6;
						prizeCardClone.transform.GetChild (3).GetChild (1).GetComponent<UISprite> ().depth = 7;
						// The name label takes element 0 of the lookup made with false, while the
						// icon above used the lookup made with true.
						prizeCardClone.transform.GetChild (1).GetComponent<UILabel> ().text = RewardService.GetRewardSprite (task.rewards [iRewardIndex].rewardType, false) [0];
				} else {
						// Other prefixes get a ready-made object from RewardService. The "c", "b"
						// and "p" branches each parent, restyle and rescale it in their own way,
						// since the count label sits at child 0, 7 and 5 in turn.
						GameObject otherSpriteClone = RewardService.GetRewardGameObject (task.rewards [iRewardIndex].rewardType);
						if (task.rewards [iRewardIndex].rewardType.Substring (0, 1).Equals ("c")) {
								otherSpriteClone.transform.parent = rewardSlot.transform;
								Transform l_Transform = otherSpriteClone.transform.GetChild (0);
								UILabel l_Label = l_Transform.GetComponent<UILabel> ();
								l_Label.fontSize = 60;
								l_Transform.localPosition = new Vector3 (l_Transform.localPosition.x, l_Transform.localPosition.y - 12, l_Transform.localPosition.z);
								// Components are written on the 0-255 scale and divided by 255 for
								// Color's 0-1 range; the "b" and "p" branches use the same colour.
								Color l_Color = new Color (103.0f / 255.0f, 54.0f / 255.0f, 14.0f / 255.0f);
								l_Label.effectStyle = UILabel.Effect.None;
								l_Label.color = l_Color;
								// 设置层级
								otherSpriteClone.transform.GetChild (1).GetComponent<UISprite> ().depth = 9;
								otherSpriteClone.transform.GetChild (3).GetComponent<UISprite> ().depth = 9;
								otherSpriteClone.transform.GetChild (4).GetComponent<UISprite> ().depth = 10;
								otherSpriteClone.transform.GetChild (5).GetChild (0).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (5).GetChild (1).GetComponent<UISprite> ().depth = 8;

								// Scale and position are set after parenting, so they are relative
								// to the reward slot.
								otherSpriteClone.transform.localScale = new Vector3 (0.65f, 0.65f, 0.65f);
								otherSpriteClone.transform.localPosition = new Vector3 (0, -2, 0);
						} else if (task.rewards [iRewardIndex].rewardType.Substring (0, 1).Equals ("b")) {
								otherSpriteClone.transform.parent = rewardSlot.transform;
								Transform l_Transform = otherSpriteClone.transform.GetChild (7);
								l_Transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);

								UILabel l_Label = l_Transform.GetComponent<UILabel> ();
								l_Transform.GetComponent<UILabel> ().fontSize = 45;
								l_Transform.localPosition = new Vector3 (l_Transform.localPosition.x, l_Transform.localPosition.y + 4, l_Transform.localPosition.z);

								// 设置层级
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (0).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (1).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (2).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (3).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (1).GetComponent<UISprite> ().depth = 9;
			
								Color l_Color = new Color (103.0f / 255.0f, 54.0f / 255.0f, 14.0f / 255.0f);
								l_Label.effectStyle = UILabel.Effect.None;
								l_Label.color = l_Color;

								otherSpriteClone.transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);
								otherSpriteClone.transform.localPosition = new Vector3 (12.5f, -9, 0);
						} else if (task.rewards [iRewardIndex].rewardType.Substring (0, 1).Equals ("p")) {
								otherSpriteClone.transform.parent = rewardSlot.transform;
								Transform l_Transform = otherSpriteClone.transform.GetChild (5);
								l_Transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				
								UILabel l_Label = l_Transform.GetComponent<UILabel> ();
								l_Transform.GetComponent<UILabel> ().fontSize = 43;
								l_Transform.localPosition = new Vector3 (l_Transform.localPosition.x, l_Transform.localPosition.y - 12, l_Transform.localPosition.z);
				
				
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (0).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (1).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (2).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (0).GetChild (1).GetChild (3).GetComponent<UISprite> ().depth = 8;
								otherSpriteClone.transform.GetChild (1).GetComponent<UISprite> ().depth = 9;
								otherSpriteClone.transform.GetChild (2).GetComponent<UISprite> ().depth = 9;
			
								Color l_Color = new Color (103.0f / 255.0f, 54.0f / 255.0f, 14.0f / 255.0f);
								l_Label.effectStyle = UILabel.Effect.None;
								l_Label.color = l_Color;

								otherSpriteClone.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
								otherSpriteClone.transform.localPosition = new Vector3 (15, -12, 0);
						}
				}
		}
}
