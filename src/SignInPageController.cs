/*
 * Drives the sign-in popup. It has two layouts: a seven-day reward strip and a month-long grid.
 * SignInPageShow replaces this object's child with the seven-day page prefab and calls
 * InitialziseData to cache the service, the page, its list and the prize lists. It then calls
 * ReFreshSignInListSevenDays to paint each slot. The claim buttons call SignInSevenDays or SignIn,
 * which record the claim through the sign-in service, log an analytics event and start a coroutine
 * that plays an effect and marks the slot as claimed. The seven-day coroutine then closes the
 * popup through SignInPageHide. The static HomeControler.popupCount and MyButton.isFreeze flags
 * are shared with other screens, so every Show must be paired with one Hide.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class SignInPageController : MonoBehaviour
{
	/// <summary>
	/// Set by InitialziseData. Until SignInPageShow has run, this and the page and list references
	/// below are null, so the refresh and claim methods must not run before it.
	/// </summary>
	private ISignInService signInService;

	private GameObject signInPage;

	private GameObject signInList;

	/// <summary>
	/// Prize table for the month grid; ReFreshSignInList indexes it once per day of the month, so
	/// it needs at least that many entries.
	/// </summary>
	private IList<SignInPrize> allSignInPrize;

	/// <summary>
	/// Prize table for the seven-day strip. Its Count drives the slot loop, and the seventh entry
	/// (index 6) is laid out separately.
	/// </summary>
	private IList<SignInPrize> sevenDaysModeSignInPrize;

	/// <summary>
	/// Cells per grid row in ReFreshSignInList; day index i goes to row i/7 and column i%7.
	/// </summary>
	private int lineNumber=7;
	
	private float intervalX=74.019f;
	
	private float intervalY=83.2303f;
	
	/// <summary>
	/// Local position of the first grid cell. Later cells step right by intervalX and down by
	/// intervalY from here.
	/// </summary>
	private Vector3 initialPosition=new Vector3(-222.8151f,183.4156f,0.0f);

	private void Start()
	{
		// Registration happens in Start, so a show or hide notification posted before this
		// component's first frame is not received.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_SIGN_IN_PAGE_SHOW);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_SIGN_IN_PAGE_HIDE);
	}

	/// <summary>
	/// Initialziseds the data.
	/// </summary>
	private void InitialziseData()
	{
		// Runs on every show, so both prize lists are re-read from the service each time the popup
		// opens.
		signInService=ServiceFactory.SharedFactory.GetSignInService();

		// Assumes the freshly instantiated page prefab is child 0. SignInPageShow detaches the old
		// children before adding it so that this holds.
		this.signInPage=this.transform.GetChild(0).gameObject;

		this.signInList=signInPage.transform.GetChild(0).gameObject;


		allSignInPrize=signInService.GetAllSignInPrize();

		sevenDaysModeSignInPrize=signInService.GetCurrentSevenDaysModeSignPrize();

	}

	/// <summary>
	/// Signs the in page show.
	/// </summary>
	public void SignInPageShow()
	{
		// Counts this popup as open; SignInPageHide decrements the same counter.
		HomeControler.popupCount++;
		if(this.transform.childCount > 0)
		{
			// Destroy is deferred to the end of the frame, so childCount does not shrink inside
			// this loop and every old child is visited.
			for(int i = 0; i < this.transform.childCount; i++ )
			{
				Destroy(this.transform.GetChild(i).gameObject);
			}
			// Without detaching, the pending-destroy children would still sit at index 0, and
			// InitialziseData would cache the old page instead of the new one.
			this.transform.DetachChildren();
		}
		GameObject page = Instantiate(Resources.Load("PagePrefab/SignInPageContainerSevenDays")) as GameObject;
		// Local scale and position are reset after reparenting so the page sits at this object's
		// origin at unit scale.
		page.transform.parent = this.transform;
		page.transform.localScale = Vector3.one;
		page.transform.localPosition = Vector3.zero;
		InitialziseData();
		this.ReFreshSignInListSevenDays();
	}

	/// <summary>
	/// Signs the in page hide.
	/// </summary>
	public void SignInPageHide()
	{
		MyButton.isFreeze = false;
		HomeControler.popupCount--;
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationConstant.UI_HOME_CHECK_ALL_POPUP_FINISH);
		this.CheckPrizeInformationHide();
		Destroy(this.transform.GetChild(0).gameObject);
	}

	/// <summary>
	/// Paints every seven-day slot from the claimed-day count and whether today's prize is still
	/// claimable. Slots before today show as claimed, today's slot gets the highlighted label and
	/// state, and later slots show as not yet reached.
	/// </summary>
	public void ReFreshSignInListSevenDays()
	{
		int allSignInDays = signInService.GetSevenDaysModeSignInTotalDays();
		
		int todaySignIn;
		
		bool hasSignIn;
		
		// A true result means today's prize can still be claimed; SignInSevenDays returns early
		// when it is false. In that case the slot at index allSignInDays is today's. Otherwise
		// today's claim already counts in the total, so today is the last counted slot.
		if(signInService.GetSevenDaysModeTodayIsSignIn())
		{
			todaySignIn = allSignInDays;
			hasSignIn = false;
		}
		else
		{
			hasSignIn = true;
			// Example: 3 days counted and today still open gives todaySignIn 3, so slots 0–2 show
			// as claimed and slot 3 is today's. 3 counted and today already claimed gives
			// todaySignIn 2.
			todaySignIn = allSignInDays-1;
		}
		
		// Page children 1 and 3 are complementary: child 1 is shown while today is unclaimed, and
		// child 3 once it is claimed.
		this.signInPage.transform.GetChild(1).gameObject.SetActive(!hasSignIn);
		this.signInPage.transform.GetChild(3).gameObject.SetActive(hasSignIn);

		for (int i = 0; i < sevenDaysModeSignInPrize.Count; i ++) {
			// The list must already hold at least as many child slots as there are prizes; this
			// method names and fills them but never creates them.
			GameObject go = this.signInList.transform.GetChild (i).gameObject;
			go.name=(i+1).ToString();
			// The seventh slot (index 6) has its own layout. It only gets a name label and the
			// claimed marker, in the else branch below.
			if(i!=6)
			{
				GameObject sign;
				// The first character of the prize code picks the branch: "t", "c", "b" or "p".
				// Any other prefix leaves the icon and labels untouched.
				if(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("t"))
				{
					sign=go.transform.GetChild(0).GetChild(0).GetChild(0).gameObject;
					string[] rewardSprite=RewardService.GetRewardSprite(sevenDaysModeSignInPrize[i].prizeTypeNumber,false);
					UISprite signSprite=sign.GetComponent<UISprite>();
					// Element 1 of the reward-sprite pair is the sprite name and element 0 is the
					// display text used in the labels below. Some codes then override the size,
					// position or sprite name.
					signSprite.spriteName=rewardSprite[1];
					//修改签到界面物品被遮挡问题
					if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t010")
					{
						signSprite.width=52;
						signSprite.height=48;
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t008")
					{
						signSprite.spriteName = "renwu_jinbi";
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t009")
					{
						signSprite.spriteName = "xinqian_diamond";
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t017")
					{
						signSprite.spriteName = "xinqian_eventCoin";
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t001")
					{
						sign.transform.localPosition = new Vector3(-1f,-3f,0);
						signSprite.width=58;
						signSprite.height=60;
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t002")
					{
						signSprite.width=50;
						signSprite.height=51;
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t003")
					{
						signSprite.width=50;
						signSprite.height=50;
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t011")
					{
						signSprite.width=54;
						signSprite.height=54;
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber == "t012")
					{
						signSprite.width=54;
						signSprite.height=54;
					}
					// Both labels hold the same text in different NGUI colour tags. Child 2/0 is
					// the normal label and child 2/1 is shown only for today's slot.
					go.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = "[a71f31]"+rewardSprite[0]+"[-]"+" [e93700]"+sevenDaysModeSignInPrize[i].count+"[-]";
					go.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = "[1d85b6]"+rewardSprite[0]+"[-]"+" [e93700]"+sevenDaysModeSignInPrize[i].count+"[-]";
				}
				else
				{
					// Non-"t" prizes use a separate icon holder (child 0/1) and hide the sprite
					// holder (child 0/0). A reward model is then built and parented into the
					// holder.
					sign=go.transform.GetChild(0).GetChild(1).gameObject;
					go.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
					if(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("c"))
					{
						// Characters 1–3 of the code are read as a numeric id, so "c012" gives 12.
						// A shorter code or non-digit characters throw here.
						int id=int.Parse(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(1,3));
						string name=PlayerDataProvider.getPlayers()[id]["name"].ToString();
						go.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = "[a71f31]"+name+"[-]";
						go.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = "[1d85b6]"+name+"[-]";
						GameObject r = RewardService.GetRewardGameObject(sevenDaysModeSignInPrize[i].prizeTypeNumber);
						r.transform.GetChild(0).gameObject.SetActive(false);
						
						// These are fixed negative depths. NGUI draws lower depths first, so this
						// sets the draw order of the model's parts within the slot. The model's
						// own structure must have these child indices.
						r.transform.GetChild(1).GetComponent<UISprite>().depth=-101;		
						r.transform.GetChild(3).GetComponent<UISprite>().depth=-101;
						r.transform.GetChild(4).GetComponent<UISprite>().depth=-100;
						r.transform.GetChild(5).GetChild(0).GetComponent<UISprite>().depth=-102;
						r.transform.GetChild(5).GetChild(1).GetComponent<UISprite>().depth=-102;
						
						// The position and scale are set after reparenting, so they are relative
						// to the icon holder.
						r.transform.parent=sign.transform;
						r.transform.localPosition=Vector3.zero;
						r.transform.localScale=new Vector3(0.6f,0.6f,0.6f);			
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("b"))
					{
						int id=int.Parse(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(1,3));
						Tail tail=ServiceFactory.SharedFactory.GetTailService().GetTail(id);
						go.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = "[a71f31]"+tail.name+"[-]";
						go.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = "[1d85b6]"+tail.name+"[-]";
						GameObject r = RewardService.GetRewardGameObject(sevenDaysModeSignInPrize[i].prizeTypeNumber);
						// The child indices hidden and re-layered differ per prize kind because
						// each kind's reward model has its own structure.
						r.transform.GetChild(7).gameObject.SetActive(false);

						r.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<UISprite>().depth=-103;		
						r.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<UISprite>().depth=-103;
						r.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<UISprite>().depth=-103;
						r.transform.GetChild(0).GetChild(1).GetChild(3).GetComponent<UISprite>().depth=-103;
						r.transform.GetChild(1).GetComponent<UISprite>().depth=-100;
						
						r.transform.parent=sign.transform;
						r.transform.localPosition=new Vector3(8f,-6f,0f);
						r.transform.localScale=new Vector3(0.8f,0.8f,0.8f);			
					}
					else if(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("p"))
					{
						int id=int.Parse(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(1,3));
						Pet pet=ServiceFactory.SharedFactory.GetPetDataService().GetPet(id);
						go.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = "[a71f31]"+pet.name+"[-]";
						go.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = "[1d85b6]"+pet.name+"[-]";
						GameObject r = RewardService.GetRewardGameObject(sevenDaysModeSignInPrize[i].prizeTypeNumber);
						r.transform.GetChild(5).gameObject.SetActive(false);
						
						r.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<UISprite>().depth=-104;		
						r.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<UISprite>().depth=-104;
						r.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<UISprite>().depth=-104;
						r.transform.GetChild(0).GetChild(1).GetChild(3).GetComponent<UISprite>().depth=-104;
						r.transform.GetChild(1).GetComponent<UISprite>().depth=-101;
						r.transform.GetChild(2).GetComponent<UISprite>().depth=-100;
						
						r.transform.parent=sign.transform;
						r.transform.localPosition=new Vector3(8f,-9,0f);
						r.transform.localScale=new Vector3(0.85f,0.85f,0.85f);			
					}

				}
				// Resets the slot to the not-today state before the branches below, since slots
				// are reused between refreshes and may still carry the highlighted state.
				go.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
				go.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
				go.transform.GetChild(3).gameObject.SetActive(true);
				go.transform.GetChild(4).gameObject.SetActive(false);
				go.transform.GetChild(6).gameObject.SetActive(false);
				if(i < todaySignIn)
				{
					// Days before today: the claimed marker and child 3/0 are shown.
					go.transform.GetChild(1).gameObject.SetActive(true);//已签到
					go.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
				}
				else if(i == todaySignIn)
				{
					// Today's slot swaps to the highlighted label and child 4. It shows the
					// claimed marker only if already claimed, and child 6 only while still
					// claimable.
					go.transform.GetChild(1).gameObject.SetActive(hasSignIn);//已签到
					go.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
					go.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
					go.transform.GetChild(3).gameObject.SetActive(false);
					go.transform.GetChild(4).gameObject.SetActive(true);
					go.transform.GetChild(6).gameObject.SetActive(!hasSignIn);
				}
				else
				{
					go.transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
					go.transform.GetChild(1).gameObject.SetActive(false);
				}
			}
			else
			{
				// The seventh prize code must carry a three-digit id that indexes
				// PlayerDataProvider.getPlayers(). Its label gets the plain name without colour
				// tags.
				int id=int.Parse(sevenDaysModeSignInPrize[i].prizeTypeNumber.Substring(1,3));
				string name=PlayerDataProvider.getPlayers()[id]["name"].ToString();
				go.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = name;
				// Only today's state is applied to the seventh slot. Its claimed marker is not set
				// for earlier days here.
				if( i == todaySignIn)
				{
					go.transform.GetChild(1).gameObject.SetActive(hasSignIn);//已签到
				}
			}	
		}
	}

	/// <summary>
	/// The claim handler for the seven-day strip.
	/// </summary>
	public void SignInSevenDays()
	{
		// Freezes buttons for the whole claim sequence. The flag is released on the early return
		// below, or in SignInPageHide at the end of the coroutine.
		MyButton.isFreeze = true;
		this.CheckPrizeInformationHide();
		// The time is captured before the claim so the analytics event carries the date the claim
		// was made.
		DateTime now=UnbiasedTime.Instance.Now();
		// Repeated presses after today's claim land here and do nothing apart from hiding the
		// prize tooltip.
		if(!signInService.GetSevenDaysModeTodayIsSignIn())
		{
			MyButton.isFreeze = false;
			return;
		}
		
		// The claim is recorded before the prize is collected. The coroutine then reads the
		// updated total to find the slot to animate.
		signInService.SetSevenDaysModeSignIn();
		
		signInService.CollectSevenDaysModeSignPrize();
		IDictionary<string, string> localyticValues=new Dictionary<string, string>();
		// now.Date.ToString() depends on the current culture, so the logged date format can vary
		// by device.
		localyticValues.Add("SIGN_IN_FLURRY_AGENT_SIGN_DAY",now.Date.ToString());
		FlurryAgent.logEvent("SIGN_IN_FLURRY_AGENT",localyticValues,false);

		StartCoroutine(SignInTexiaoSevenDays());
	}

	/// <summary>
	/// Plays the claim feedback on the newly claimed slot, then closes the popup.
	/// </summary>
	private IEnumerator SignInTexiaoSevenDays()
	{
		ConmonPop.passShowSimpleMessage(this, new Vector3(0,40,0),"领取成功",true);


		// This is read after SetSevenDaysModeSignIn, so the total includes today. For example,
		// claiming the third day gives 3, and the effect goes under slot index 2.
		int allSignInDays = signInService.GetSevenDaysModeSignInTotalDays();

		UIAudioController.sharedUIAudio().SignInSuccessAudio.Play();
		
		GameObject texiao=(GameObject)Instantiate(Resources.Load("particles/qiandao"));
		texiao.transform.parent=this.signInList.transform.GetChild(allSignInDays-1).transform;
		texiao.transform.GetChild(0).GetComponent<UISprite>().depth=-50;
		texiao.transform.localScale=Vector3.one;

		// The seventh slot has a different layout, so the effect sits at a different offset there.
		if(allSignInDays == 7)
		{
			texiao.transform.localPosition=new Vector3(25.1f,-24.1f,-1700);//调整贴图位置
		}
		else
		{
			texiao.transform.localPosition=new Vector3(22f,0f,-1700);//调整贴图位置
			
		}
		yield return new WaitForSeconds(1.5f);
		
		// The popup may be destroyed during the wait. A destroyed UnityEngine.Object compares
		// equal to null, so this check skips the marker in that case.
		if(this.signInList != null)
		{
			GameObject today = this.signInList.transform.GetChild(allSignInDays-1).gameObject;
			today.transform.GetChild(1).gameObject.SetActive(true);
		}
		// Waits one frame after showing the marker before removing the effect and closing the
		// page.
		yield return null;
		if(texiao!=null)
			Destroy(texiao);
		// Closing here releases the button freeze and the popup count taken for this show.
		this.SignInPageHide();
	}
	/// <summary>
	/// Fills and places the tooltip for the seven-day slot at index. Index must be 0–6, because the
	/// tooltip has seven indicator children and the prize list is indexed directly.
	/// </summary>
	public void CheckPrizeInformationShow(int index)
	{
		
		this.CheckPrizeInformationHide();

		// The tooltip lives under page child 4. CheckPrizeInformationHide uses the same path, so
		// the page prefab's layout must keep it there.
		GameObject checkInformation=this.transform.GetChild(0).GetChild(4).GetChild(0).gameObject;
		
		// Clears all seven indicators so only the one for this slot shows afterwards.
		for(int i=0;i<7;i++)
		{
			checkInformation.transform.GetChild(1).GetChild(i).gameObject.SetActive(false);
		}
		// "t" codes map to fixed title and description text. A "t" code not listed here, such as
		// t002, leaves both labels with whatever text they last held.
		if(sevenDaysModeSignInPrize[index].prizeTypeNumber.Substring(0,1).Equals("t"))
		{
			if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t010")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "水滴";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "吃了这颗水，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t001")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "开局冲刺";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这开局冲刺，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t003")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "生命接力";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这生命接力，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t008")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "金币";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这金币，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t009")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "钻石";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这钻石，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t011")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "初级角色球";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这初级角色球，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t012")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "高级角色球";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这高级角色球，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t013")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "低级宠物蛋";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这低级宠物蛋，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t014")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "高级宠物蛋";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这高级宠物蛋，感觉自己萌萌哒";
			}
			else if(sevenDaysModeSignInPrize[index].prizeTypeNumber == "t017")
			{
				checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = "赛事币";
				checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = "有了这赛事币，感觉自己萌萌哒";
			}

		}
		else if(sevenDaysModeSignInPrize[index].prizeTypeNumber.Substring(0,1).Equals("c"))
		{
			// The id parse and lookups match those in ReFreshSignInListSevenDays, so a code that
			// renders in the strip also resolves here.
			int id=int.Parse(sevenDaysModeSignInPrize[index].prizeTypeNumber.Substring(1,3));
			string name=PlayerDataProvider.getPlayers()[id]["name"].ToString();
			checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = name;
			checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text ="有了这"+name +"，感觉自己萌萌哒";
		}
		else if(sevenDaysModeSignInPrize[index].prizeTypeNumber.Substring(0,1).Equals("b"))
		{
			int id=int.Parse(sevenDaysModeSignInPrize[index].prizeTypeNumber.Substring(1,3));
			Tail tail=ServiceFactory.SharedFactory.GetTailService().GetTail(id);
			checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = tail.name;
			checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text ="有了这"+tail.name +"，感觉自己萌萌哒";
		}
		else if(sevenDaysModeSignInPrize[index].prizeTypeNumber.Substring(0,1).Equals("p"))
		{
			int id=int.Parse(sevenDaysModeSignInPrize[index].prizeTypeNumber.Substring(1,3));
			Pet pet=ServiceFactory.SharedFactory.GetPetDataService().GetPet(id);
			checkInformation.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = pet.name;
			checkInformation.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text ="有了这"+pet.name +"，感觉自己萌萌哒";
		}
		// Slots 0–3 place the tooltip at y 220 and slots 4–6 at y 115.
		if(index < 4)
			checkInformation.transform.localPosition=new Vector3(0f,220f,0f);
		else
			checkInformation.transform.localPosition=new Vector3(0f,115f,0f);
		checkInformation.transform.GetChild(1).GetChild(index).gameObject.SetActive(true);
		checkInformation.SetActive(true);	
	}
	
	/// <summary>
	/// Hides the tooltip. Both claim paths and SignInPageHide call it so a stale tooltip is not
	/// left open.
	/// </summary>
	public void CheckPrizeInformationHide()
	{
		this.transform.GetChild(0).GetChild(4).GetChild(0).gameObject.SetActive(false);	
	}
	/// <summary>
	/// Res the fresh.
	/// </summary>
	public void ReFreshSignInList()
	{
		
		// Month rollover is checked first so the day count and claimed total below refer to the
		// current month.
		signInService.CheckMonthChange();
		int allSignInDays = signInService.GetDaysOfCurrentMounth();
		DateTime now=UnbiasedTime.Instance.Now();
		// The label shows the month number from UnbiasedTime, not from the device clock.
		this.signInPage.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = now.Month.ToString();
		
		int signInTotalDays = signInService.GetSignInTotalDay();
		this.signInPage.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = signInTotalDays.ToString();
		
		
		int todaySignIn;
		
		bool hasSignIn;
		
		
		// A positive daily amount for the complete key means today is still claimable; SignIn
		// returns early when it is zero or less. This gives the same todaySignIn rule as the
		// seven-day strip.
		if(ServiceFactory.SharedFactory.GetTimeService().GetDailyAmount(SignInService.SIGN_IN_IS_COMPLETE_KEY) > 0 )
		{
			todaySignIn = signInTotalDays;
			hasSignIn = false;
		}
		else
		{
			hasSignIn = true;
			todaySignIn = signInTotalDays-1;
		}
		
		if(this.signInList.transform.childCount > 0)
		{
			// Old rows are destroyed only at the end of the frame. During this call the new rows
			// are appended after them in the list.
			for(int i = 0; i < this.signInList.transform.childCount; i ++)
			{
				Destroy(this.signInList.transform.GetChild(i).gameObject);
			}
		}
		// Builds one row per day of the month; allSignInPrize must have at least that many
		// entries.
		for(int i=0;i<allSignInDays;i++)
		{
			GameObject signRow=(GameObject)Instantiate(Resources.Load("UI/UIPrefab/SignInRow"));
			signRow.transform.parent=this.signInList.transform;
			signRow.transform.localScale=Vector3.one;
			
			// Example: i = 9 gives row 1 and column 2, so x = -222.8151 + 2 × 74.019 = -74.7771
			// and y = 183.4156 − 83.2303 = 100.1853.
			int line=i/lineNumber;
			int column=i%lineNumber;
			
			signRow.transform.localPosition=new Vector3(this.initialPosition.x+this.intervalX*column,this.initialPosition.y-this.intervalY*line,this.initialPosition.z);
			signRow.name=(i+1).ToString();
			
			GameObject sign=signRow.transform.GetChild(0).gameObject;
			if(allSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("t"))
			{
				string[] rewardSprite=RewardService.GetRewardSprite(allSignInPrize[i].prizeTypeNumber,false);
				UISprite signSprite=sign.GetComponent<UISprite>();
				// The grid's per-code size and offset tweaks differ from the seven-day strip
				// because the row prefab has different proportions.
				signSprite.spriteName=rewardSprite[1];
				//修改签到界面物品被遮挡问题
				if(allSignInPrize[i].prizeTypeNumber == "t010")
				{
					sign.transform.localPosition=new Vector3(0f,9f,0);
					signSprite.width=52;
					signSprite.height=48;
				}
				else if(allSignInPrize[i].prizeTypeNumber == "t001")
				{
					signSprite.width=58;
					signSprite.height=60;
				}
				else if(allSignInPrize[i].prizeTypeNumber == "t003")
				{
					// These offsets add to the prefab's current local y rather than setting it, so
					// they depend on the prefab's default position.
					sign.transform.localPosition = new Vector3(sign.transform.localPosition.x,sign.transform.localPosition.y+8.5f,sign.transform.localPosition.z);
					signSprite.width=58;
					signSprite.height=60;
				}
				else if(allSignInPrize[i].prizeTypeNumber == "t008" || allSignInPrize[i].prizeTypeNumber == "t009")
				{
					signSprite.width=52;
					signSprite.height=48;
				}
				else if(allSignInPrize[i].prizeTypeNumber == "t011")
				{
					sign.transform.localPosition = new Vector3(sign.transform.localPosition.x,sign.transform.localPosition.y+2.0f,sign.transform.localPosition.z);
				}
				else if(allSignInPrize[i].prizeTypeNumber == "t012")
				{
					sign.transform.localPosition = new Vector3(sign.transform.localPosition.x,sign.transform.localPosition.y+4.0f,sign.transform.localPosition.z);
				}
				else if(allSignInPrize[i].prizeTypeNumber == "t013" || allSignInPrize[i].prizeTypeNumber == "t014")
				{
					sign.transform.localPosition = new Vector3(sign.transform.localPosition.x,sign.transform.localPosition.y+6f,sign.transform.localPosition.z);
					signSprite.width=45;
					signSprite.height=53;
				}
			}
			else if(allSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("c"))
			{
				GameObject r = RewardService.GetRewardGameObject(allSignInPrize[i].prizeTypeNumber);
				r.transform.GetChild(0).gameObject.SetActive(false);
				
				r.transform.GetChild(1).GetComponent<UISprite>().depth=-190;		
				r.transform.GetChild(3).GetComponent<UISprite>().depth=-190;
				r.transform.GetChild(4).GetComponent<UISprite>().depth=-189;
				r.transform.GetChild(5).GetChild(0).GetComponent<UISprite>().depth=-191;
				r.transform.GetChild(5).GetChild(1).GetComponent<UISprite>().depth=-191;
				
				r.transform.parent=sign.transform;
				// For model prizes the holder's own sprite is disabled so only the reward model
				// shows in the cell.
				r.transform.parent.GetComponent<UISprite>().enabled = false;
				r.transform.localPosition=new Vector3(0,5f,0);
				r.transform.localScale=new Vector3(0.4f,0.4f,0.4f);			
			}
			else if(allSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("b"))
			{
				GameObject r = RewardService.GetRewardGameObject(allSignInPrize[i].prizeTypeNumber);
				r.transform.GetChild(7).gameObject.SetActive(false);
				
				r.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<UISprite>().depth=-190;		
				r.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<UISprite>().depth=-190;
				r.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<UISprite>().depth=-190;
				r.transform.GetChild(0).GetChild(1).GetChild(3).GetComponent<UISprite>().depth=-190;
				r.transform.GetChild(1).GetComponent<UISprite>().depth=-187;

				
				r.transform.parent=sign.transform;
				r.transform.parent.GetComponent<UISprite>().enabled = false;
				r.transform.localPosition=new Vector3(6f,1f,0f);
				r.transform.localScale=new Vector3(0.55f,0.55f,0.55f);			
			}
			else if(allSignInPrize[i].prizeTypeNumber.Substring(0,1).Equals("p"))
			{
				GameObject r = RewardService.GetRewardGameObject(allSignInPrize[i].prizeTypeNumber);
				r.transform.GetChild(5).gameObject.SetActive(false);
				
				r.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<UISprite>().depth=-190;		
				r.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<UISprite>().depth=-190;
				r.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<UISprite>().depth=-190;
				r.transform.GetChild(0).GetChild(1).GetChild(3).GetComponent<UISprite>().depth=-190;
				r.transform.GetChild(1).GetComponent<UISprite>().depth=-187;
				
				r.transform.parent=sign.transform;
				r.transform.parent.GetComponent<UISprite>().enabled = false;
				r.transform.localPosition=new Vector3(6.5f,0f,0f);
				r.transform.localScale=new Vector3(0.55f,0.55f,0.55f);			
			}
			// Child 2 holds the normal count label and child 4/0 holds the highlighted one used
			// for today's row.
			signRow.transform.GetChild(2).GetComponent<UILabel>().text ="x"+allSignInPrize[i].count.ToString();
			signRow.transform.GetChild(4).GetChild(0).GetComponent<UILabel>().text ="x"+allSignInPrize[i].count.ToString();
			if(i < todaySignIn)
			{
				signRow.transform.GetChild(1).gameObject.SetActive(true);//已签到
				signRow.transform.GetChild(3).gameObject.SetActive(true);
				signRow.transform.GetChild(4).gameObject.SetActive(false);
			}
			else if(i == todaySignIn)
			{
				signRow.transform.GetChild(1).gameObject.SetActive(hasSignIn);//已签到
				signRow.transform.GetChild(2).gameObject.SetActive(false);
				signRow.transform.GetChild(3).gameObject.SetActive(false);
				signRow.transform.GetChild(4).gameObject.SetActive(true);
				signRow.transform.GetChild(4).GetChild(1).gameObject.SetActive(!hasSignIn);
				// The page-level claim button (child 1) and claimed state (child 3) are only
				// toggled when some row matches today. If todaySignIn falls outside the month's
				// rows, they keep their previous state.
				this.signInPage.transform.GetChild(1).gameObject.SetActive(!hasSignIn);
				this.signInPage.transform.GetChild(3).gameObject.SetActive(hasSignIn);
			}
			else
			{
				signRow.transform.GetChild(1).gameObject.SetActive(false);
				signRow.transform.GetChild(3).gameObject.SetActive(false);
				signRow.transform.GetChild(4).gameObject.SetActive(false);
			}
		}

	}


	/// <summary>
	/// The claim handler for the month grid. Unlike SignInSevenDays it neither freezes buttons nor
	/// closes the popup.
	/// </summary>
	public void SignIn()
	{
		DateTime now=UnbiasedTime.Instance.Now();
		// Returns when today's claim is no longer available, so repeated presses record nothing.
		if(ServiceFactory.SharedFactory.GetTimeService().GetDailyAmount(SignInService.SIGN_IN_IS_COMPLETE_KEY) <= 0)
		{
			return;
		}
		
		// The claim is recorded before the prize is collected. The coroutine then reads the
		// updated total.
		signInService.SetSignIn();
		
		signInService.CollectSignPrize();
		IDictionary<string, string> localyticValues=new Dictionary<string, string>();
		localyticValues.Add("SIGN_IN_FLURRY_AGENT_SIGN_DAY",now.Date.ToString());
		FlurryAgent.logEvent("SIGN_IN_FLURRY_AGENT",localyticValues,false);

		StartCoroutine(SignInTexiao());
		
	}
	
	/// <summary>
	/// Signs the in texiao.
	/// </summary>
	/// <returns>The in texiao.</returns>
	private IEnumerator SignInTexiao()
	{
		// Switches the page straight to the claimed state, without waiting for the effect.
		this.signInPage.transform.GetChild(3).gameObject.SetActive(true);
		this.signInPage.transform.GetChild(1).gameObject.SetActive(false);
		
		ConmonPop.passShowSimpleMessage(this, new Vector3(0,40,0),"领取成功",true);
		
		// This is read after SetSignIn, so the total includes today. The row at total − 1 is the
		// one just claimed, which relies on the rows being in day order starting at index 0.
		int allSignInDays = signInService.GetSignInTotalDay();
		
		GameObject texiao=(GameObject)Instantiate(Resources.Load("particles/qiandao"));
		texiao.transform.parent=this.signInList.transform.GetChild(allSignInDays-1).transform;
		texiao.transform.localScale=Vector3.one;
		texiao.transform.localPosition=new Vector3(11f,-4f,-1700);//调整贴图位置
		// Updates the total label immediately, without a full ReFreshSignInList.
		this.signInPage.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = allSignInDays.ToString();
		
		yield return new WaitForSeconds(1.0f);

		// Skips the row update if the list has been destroyed during the wait.
		if(this.signInList != null)
		{
			GameObject today = this.signInList.transform.GetChild(allSignInDays-1).gameObject;
			today.transform.GetChild(1).gameObject.SetActive(true);//己签到字样
			// Hides today's claim control (child 4/1) so the claimed row cannot be claimed again.
			today.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
		}
		// A short delay after the marker appears before the effect is removed; the popup stays
		// open.
		yield return new WaitForSeconds(0.1f);
		if(texiao!=null)
			Destroy(texiao);

	}
}
