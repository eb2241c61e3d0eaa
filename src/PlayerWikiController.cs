/*
 * Caches the wiki list container at Start, and RefreshOwnerData walks the player's cards from the
 * card service, picking a key string for each card's characterId and reading its top star count.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerWikiController : MonoBehaviour {
	private GameObject wikiListContioner;
	//获得卡牌 
	string ZHANG_YU_KEY = "ZHANG_YU_KEY";
	string NEMO_KEY = "NEMO_KEY";
	string HE_TUN_KEY = "HE_TUN_KEY";
	string SHA_YU_KEY = "SHA_YU_KEY";
	string HAI_XING_KEY = "HAI_XING_KEY";
	// Use this for initialization
	void Start () {
		// Reaches three levels down the first-child chain; the hierarchy must have that depth at
		// Start, or GetChild throws.
		wikiListContioner = transform.GetChild(0).GetChild(0).GetChild(0).gameObject;
	}
	
	/// <summary>
	/// 刷新拥有的数据
	/// </summary>
	public void RefreshOwnerData(){
		IList <Card> allCards = ServiceFactory.SharedFactory.GetCardService().GetAllCards();
		for (int i = 0; i < allCards.Count; i++) {
			string key;
			// Ids 0 to 3 each pick their own key; any other id, including negatives and anything
			// above 3, falls through to HAI_XING_KEY.
			if(allCards[i].characterId == 0){
				key = ZHANG_YU_KEY;
			}else if(allCards[i].characterId == 1){
				key = NEMO_KEY;
			}else if(allCards[i].characterId == 2){
				key = HE_TUN_KEY;
			}else if(allCards[i].characterId == 3){
				key = SHA_YU_KEY;
			}else{
				key = HAI_XING_KEY;
			}
			int star = allCards[i].topStar;
		}
	}

	/// <summary>
	/// 刷新页面
	/// </summary>
	public void RefreshWikiPage(){
	}
}
