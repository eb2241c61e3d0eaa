/*
 * Static helpers that lay out one, two or three prize slots in a row at y = 200 and fill each one
 * through RefreshPrize. A slot is a UISprite whose children 0 and 1 are kept, child 0 being the
 * count label. Any child from index 2 on was added by an earlier refresh and is destroyed first.
 * Card rewards, the "t" types, use the slot's own sprite, while other types hide it and attach an
 * object from RewardService, styled by type prefix.
 */
using UnityEngine;

public class RewardController : MonoBehaviour
{
	public RewardController ()
	{

	}
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Unused slots are only deactivated, so their old content stays until they are refreshed
	/// again. The single prize sits at x = -1.2, the middle position of the three-prize row.
	/// </summary>
	public static void RefreshSinglePrize(GameObject prize0,GameObject prize1,GameObject prize2,string prizeType0,int prizeType0Count)
	{
		prize0.transform.localPosition=new Vector3(-1.2f,200.0f,0);
		prize0.transform.gameObject.SetActive(true);
		prize1.transform.gameObject.SetActive(false);
		prize2.transform.gameObject.SetActive(false);
		RefreshPrize(prize0,prizeType0,prizeType0Count);
	}
	
	/// <summary>
	/// The two prizes sit at x = -74 and 68, and the third slot is hidden.
	/// </summary>
	public static void RefreshDoublePrize(GameObject prize0,GameObject prize1,GameObject prize2,string prizeType0,int prizeType0Count,string prizeType1,int prizeType1Count)
	{
		prize0.transform.localPosition=new Vector3(-74.0f,200.0f,0);
		prize1.transform.localPosition=new Vector3(68.0f,200.0f,0);
		prize0.transform.gameObject.SetActive(true);
		prize1.transform.gameObject.SetActive(true);
		prize2.transform.gameObject.SetActive(false);
		RefreshPrize(prize0,prizeType0,prizeType0Count);
		RefreshPrize(prize1,prizeType1,prizeType1Count);
	}
	
	/// <summary>
	/// The three prizes sit at x = -141.6, -1.2 and 138.8, gaps of 140.4 and 140.
	/// </summary>
	public static void RefreshThreePrize(GameObject prize0,GameObject prize1,GameObject prize2,string prizeType0,int prizeType0Count,string prizeType1,int prizeType1Count,string prizeType2,int prizeType2Count)
	{
		prize0.transform.localPosition=new Vector3(-141.6f,200.0f,0);
		prize1.transform.localPosition=new Vector3(-1.2f,200.0f,0);
		prize2.transform.localPosition=new Vector3(138.8f,200.0f,0);
		prize0.transform.gameObject.SetActive(true);
		prize1.transform.gameObject.SetActive(true);
		prize2.transform.gameObject.SetActive(true);
	
		RefreshPrize(prize0,prizeType0,prizeType0Count);
		RefreshPrize(prize1,prizeType1,prizeType1Count);
		RefreshPrize(prize2,prizeType2,prizeType2Count);
	}

	/// <summary>
	/// Refreshs the prize.
	/// </summary>
	/// <param name='prize'>
	/// Prize.
	/// </param>
	public static void RefreshPrize (GameObject prize, string prizeType, int prizeCount)
	{
		// A count of 5 shows as "X5"; t011 to t014 overwrite this below, and non-card types hide
		// the label. prizeType must be non-empty for the Substring call.
		prize.transform.GetChild (0).GetComponent<UILabel> ().text = "X" + prizeCount;
		string rewardTypeLetter = prizeType.Substring (0, 1);
		// childCount is read once, and since Destroy acts at frame end the count stays the same
		// during the loop; children 0 and 1 are left alone.
		int childCount = prize.transform.childCount;
		for (int i = 2; i < childCount; i++) {
			Destroy (prize.transform.GetChild (i).gameObject);
		}
		if (rewardTypeLetter.Equals ("t")) {
			// Element 1 becomes the sprite name and element 0 the label text, both from the lookup
			// made with false.
			string[] spriteNames = RewardService.GetRewardSprite (prizeType, false);
			// A non-card reward shown in the slot before hid its sprite and count.
			prize.GetComponent<UISprite> ().enabled = true;
			prize.transform.GetChild (0).gameObject.SetActive(true);
			prize.GetComponent<UISprite> ().spriteName = spriteNames [1];
			prize.GetComponent<UISprite> ().width = 86;
			prize.GetComponent<UISprite> ().height = 82;
			// These four types show spriteNames[0] in place of the count and use 83 x 83 instead
			// of 86 x 82; t013 and t014 are then narrowed to 70 wide.
			if (prizeType.Equals ("t011") || prizeType.Equals ("t012") || prizeType.Equals ("t013") || prizeType.Equals ("t014")) {
				//这4个只显示文字 
				prize.transform.GetChild (0).GetComponent<UILabel> ().text = spriteNames [0];
				prize.GetComponent<UISprite> ().width = 83;
				prize.GetComponent<UISprite> ().height = 83;
				if (prizeType.Equals ("t013") || prizeType.Equals ("t014")) {
					prize.GetComponent<UISprite> ().width = 70;
				}
			}
		} else {
			prize.GetComponent<UISprite> ().enabled = false;
			prize.transform.GetChild (0).gameObject.SetActive(false);
			//制作出来的“葫芦娃物品”
			GameObject createdRedRewardGameObject = RewardService.GetRewardGameObject (prizeType);
			if (rewardTypeLetter.Equals ("c")) {
				createdRedRewardGameObject.transform.parent = prize.transform;
				createdRedRewardGameObject.transform.localScale = new Vector3 (0.75f, 0.75f, 0.75f);
				createdRedRewardGameObject.transform.localPosition = new Vector3 (0, -4.5f, 0);
				createdRedRewardGameObject.transform.GetChild (0).GetComponent<UILabel> ().fontSize = 50;
				createdRedRewardGameObject.transform.GetChild (0).transform.localPosition = new Vector3 (createdRedRewardGameObject.transform.GetChild (0).transform.localPosition.x,
			                                               createdRedRewardGameObject.transform.GetChild (0).transform.localPosition.y,
			                                               createdRedRewardGameObject.transform.GetChild (0).transform.localPosition.z);
			} 
			else if (rewardTypeLetter.Equals ("b")) {
				createdRedRewardGameObject.transform.parent = prize.transform;
				createdRedRewardGameObject.transform.localScale = new Vector3 (1, 1, 1);
				createdRedRewardGameObject.transform.localPosition = new Vector3 (12, -14, 0);
				createdRedRewardGameObject.transform.GetChild (7).GetComponent<UILabel> ().fontSize = 18;
				// The "b" label is raised by 11 units, while the "p" label below is lowered by 8.
				createdRedRewardGameObject.transform.GetChild (7).transform.localPosition = new Vector3 (createdRedRewardGameObject.transform.GetChild (7).transform.localPosition.x,
			                                               createdRedRewardGameObject.transform.GetChild (7).transform.localPosition.y + 11,
			                                               createdRedRewardGameObject.transform.GetChild (7).transform.localPosition.z);
			} else if (rewardTypeLetter.Equals ("p")) {
				createdRedRewardGameObject.transform.parent = prize.transform;
				createdRedRewardGameObject.transform.localScale = new Vector3 (1, 1, 1);
				createdRedRewardGameObject.transform.localPosition = new Vector3 (13.5f, -17, 0);
				createdRedRewardGameObject.transform.GetChild (5).GetComponent<UILabel> ().fontSize = 50;
				createdRedRewardGameObject.transform.GetChild (5).transform.localPosition = new Vector3 (createdRedRewardGameObject.transform.GetChild (5).transform.localPosition.x,
			                                               createdRedRewardGameObject.transform.GetChild (5).transform.localPosition.y - 8,
			                                               createdRedRewardGameObject.transform.GetChild (5).transform.localPosition.z);
			}

		}

	}

}
