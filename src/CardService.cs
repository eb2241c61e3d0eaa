/*
 * Reads and writes the cards through the prefs on every call: each read deserializes the whole
 * saved list anew, and each change appends to it and saves it back whole. No card list is kept
 * between calls, and every card returned is a fresh copy. A purchase runs in two steps:
 * GetBuyCardCharacterIdSet rolls one character id per card from a probability table, then
 * CreateTargetCard appends each card, saves the list and moves the id counter on, and GetCard
 * reads the new card back.
 */
using System.Collections.Generic;
using LitJson;
using PreviewLabs;

/// <summary>
/// The player's cards, saved in prefs as one JSON list; card ids count up from 0 under their own key.
/// A card bought is drawn by the game data's cumulative probabilities over the characters of
/// PlayerData (slot i is character i) and starts at level 1 with star 1; a card's top star is its character's.
/// </summary>
public class CardService : ICardService
{
	private const string CARDS_KEY = "CARDS_KEY";
	private const string NEXT_CARD_ID_KEY = "NEXT_CARD_ID_KEY";

	private List<Card> Load ()
	{
		// With no saved key the list starts empty, so the first card created becomes its only
		// entry.
		return PlayerPrefs.HasKey (CARDS_KEY) ? JsonMapper.ToObject<List<Card>> (PlayerPrefs.GetString (CARDS_KEY)) : new List<Card> ();
	}

	private void Save (List<Card> cards)
	{
		PlayerPrefs.SetString (CARDS_KEY, JsonMapper.ToJson (cards), true);
	}

	public Card GetCard (int cardId)
	{
		return Load ().Find (c => c.id == cardId);
	}

	public IList<Card> GetAllCards ()
	{
		return Load ();
	}

	public IList<Card> BuyCardSet (bool highQuality, int cardCount)
	{
		IList<Card> bought = new List<Card> ();
		foreach (int characterId in GetBuyCardCharacterIdSet (highQuality, cardCount)) {
			// Each rolled character becomes a new level 1, star 1 card, read back from the prefs
			// by the id CreateTargetCard returns.
			bought.Add (GetCard (CreateTargetCard (characterId, 1, 1)));
		}
		return bought;
	}

	public int CreateTargetCard (int charactorID, int level, int star)
	{
		List<Card> cards = Load ();
		Card card = new Card ();
		// With the counter at 4 the card gets id 4 and the counter is then set to 5; with no
		// counter saved, the first id is 0.
		card.id = GetNextCardID ();
		card.characterId = charactorID;
		card.level = level;
		card.star = star;
		// charactorID indexes the player list directly, and topStart is parsed as an int, so a
		// non-numeric value throws FormatException.
		card.topStar = int.Parse (JsonMapper.ToObject<CharacterData> (PlayerDataProvider.getPlayers () [charactorID].ToJson ()).topStart);
		cards.Add (card);
		// The list is saved before the counter moves on.
		Save (cards);
		PlayerPrefs.SetInt (NEXT_CARD_ID_KEY, card.id + 1, true);
		return card.id;
	}

	public int GetNextCardID ()
	{
		return PlayerPrefs.HasKey (NEXT_CARD_ID_KEY) ? PlayerPrefs.GetInt (NEXT_CARD_ID_KEY) : 0;
	}

	/// <summary>
	/// Single and five draws read their own table of the currency (coins, or diamonds for high quality).
	/// </summary>
	public IList<int> GetBuyCardCharacterIdSet (bool highQuality, int cardCount)
	{
		IGameDataService gameData = ServiceFactory.SharedFactory.GetGameDataService ();
		// A count above one reads a five-draw table, and a count of one reads a single-draw table;
		// a count of zero or less gives an empty list.
		float[] probability = highQuality ? (cardCount > 1 ? gameData.GetBuyCardFiveDiamondProbability () : gameData.GetBuyCardDiamondProbability ())
			: (cardCount > 1 ? gameData.GetBuyCardFiveCoinProbability () : gameData.GetBuyCardCoinProbability ());
		IList<int> ids = new List<int> ();
		for (int i = 0; i < cardCount; i++) {
			// Random.value lies between 0 and 1 inclusive, so the roll runs from 0 to 100.
			float ran = UnityEngine.Random.value * 100;
			int id = 0;
			// With a table of {30, 70, 100}, a roll of 50 passes 30 and stops at 70, giving id 1;
			// a roll above every entry stops at the last index, so ids never leave the table.
			while (id < probability.Length - 1 && ran > probability [id]) {
				id++;
			}
			ids.Add (id);
		}
		return ids;
	}

	public bool GetCardIsPossess (int characterId)
	{
		// True if any saved card has this character, at any level or star.
		return Load ().Exists (c => c.characterId == characterId);
	}

	public bool IsHaveTheCard (int cardId)
	{
		return GetCard (cardId) != null;
	}

	public void RemoveCards (IList<Card> removeCardsList) { throw new System.NotSupportedException (); }
	public void RemoveSingleCard (int cardID) { throw new System.NotSupportedException (); }
	public void SetCardExp (int cardId, int exp) { throw new System.NotSupportedException (); }
	public void SetDefaultCard (int cardId) { throw new System.NotSupportedException (); }
	public Card GetDefaultCard () { throw new System.NotSupportedException (); }
	public int GetLargestCharacterLevel (int characterId) { throw new System.NotSupportedException (); }
	public int GetLargestCardStar () { throw new System.NotSupportedException (); }
	public void ResetCardID () { throw new System.NotSupportedException (); }
	public bool GoToNextStage (int cardId, int feedCardId) { throw new System.NotSupportedException (); }
	public bool CanGoToNextStage (int cardId) { throw new System.NotSupportedException (); }
	public bool IsMaxLevelForCurrenStar (int cardId) { throw new System.NotSupportedException (); }
	public void FeedCards (IList<Card> feedCards, int cardId) { throw new System.NotSupportedException (); }
	public bool CanGoToNextLevel (int cardId) { throw new System.NotSupportedException (); }
	public bool CanUsedForStageUp (int cardId, int feedCardId) { throw new System.NotSupportedException (); }
	public void CleanAlready () { throw new System.NotSupportedException (); }
	public void RefreshCards () { throw new System.NotSupportedException (); }
	public IList<int> GetEvolutionCardIds (Card card, bool isInLineup) { throw new System.NotSupportedException (); }
	public int GetFeedCardsExpSum (IList<Card> feedCards) { throw new System.NotSupportedException (); }
	public int GetUpgradeLevelPreview (int cardId, IList<Card> feedCards) { throw new System.NotSupportedException (); }
	public string[] GetCharacterSkillsWithCardId (int cardrId) { throw new System.NotSupportedException (); }
	public string[] GetCharacterCharcterIdWithCardId (int characterId) { throw new System.NotSupportedException (); }
}
