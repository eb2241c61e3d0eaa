using System.Collections.Generic;
using PreviewLabs;

/// <summary>
/// The team's four slots, saved in prefs comma-joined: a card id, -1 for an open empty slot, -2 for a
/// locked slot. A new player has the first slot open and the others locked.
/// </summary>
public class LineUpService : ILineUpService
{
	private const string LINE_UP_KEY = "LINE_UP_KEY";

	public int[] GetLineUp ()
	{
		string[] slots = (PlayerPrefs.HasKey (LINE_UP_KEY) ? PlayerPrefs.GetString (LINE_UP_KEY) : "-1,-2,-2,-2").Split (',');
		return System.Array.ConvertAll (slots, int.Parse);
	}

	private void Save (int[] lineUp)
	{
		PlayerPrefs.SetString (LINE_UP_KEY, string.Join (",", lineUp), true);
	}

	/// <summary>
	/// The cards of the slots from the first up to the first slot without a card.
	/// </summary>
	public int[] GetContinuousLineUp ()
	{
		List<int> cards = new List<int> ();
		foreach (int cardId in GetLineUp ()) {
			if (cardId < 0) {
				break;
			}
			cards.Add (cardId);
		}
		return cards.ToArray ();
	}

	public void AddToLineup (int cardId) { throw new System.NotSupportedException (); }

	public void RemoveFromLineup (int cardId)
	{
		ChangeToLineup (GetCardLineupIndex (cardId), -1);
	}

	public bool isInLineup (int cardId)
	{
		return GetCardLineupIndex (cardId) >= 0;
	}

	public int GetCardLineupIndex (int cardId)
	{
		return System.Array.IndexOf (GetLineUp (), cardId);
	}

	/// <summary>
	/// A card already in another slot leaves it, so a card stands in one slot only.
	/// </summary>
	public void ChangeToLineup (int slotId, int cardId)
	{
		int[] lineUp = GetLineUp ();
		int oldSlot = System.Array.IndexOf (lineUp, cardId);
		if (cardId >= 0 && oldSlot >= 0) {
			lineUp [oldSlot] = -1;
		}
		lineUp [slotId] = cardId;
		Save (lineUp);
	}

	public bool GetSlotStatusIsUnLock (int slotIdx)
	{
		return GetLineUp () [slotIdx] != -2;
	}

	public void SetSlotStatusToUnLock (int slotIdx)
	{
		if (!GetSlotStatusIsUnLock (slotIdx)) {
			ChangeToLineup (slotIdx, -1);
		}
	}

	public void SetSlotStatusToLock (int slotIdx)
	{
		ChangeToLineup (slotIdx, -2);
	}

	public void SetTeamLineup (int one, int tow, int three, int four = -1)
	{
		Save (new int[] { one, tow, three, four });
	}

	public int GetTeamNumber () { throw new System.NotSupportedException (); }
	/// <summary>
	/// The score multiplier the team sets out with: its runner's base multiplier (the pet, the tail and the badge) and
	/// what each card of the team adds (its character's at its top star and level); with isDetailPage, also the bonus
	/// that the event of the detail page gives each character of the team it names. Each member of the line-up that
	/// takes over in the run adds Player.TEAM_SCORE_MULTIPLIER_DELTA then (Player.OnJieLiOver).
	/// </summary>
	public float GetTeamScoreMultiplier (bool isDetailPage = false)
	{
		float multiplier = ServiceFactory.SharedFactory.GetUserInfoService ().GetBaseScoreMultiplier (isDetailPage);
		EventInfo eventInfo = isDetailPage ? UserInfoService.GetDetailPageEvent () : null;
		// The characters the event names and what it adds for each; none without an event.
		int[] eventCharacters = eventInfo == null ? new int[0] : new int[] { eventInfo.scoreMutipleCharacterId0, eventInfo.scoreMutipleCharacterId1,
			eventInfo.scoreMutipleCharacterId2, eventInfo.scoreMutipleCharacterId3, eventInfo.scoreMutipleCharacterId4 };
		float[] eventMultiples = eventInfo == null ? new float[0] : new float[] { eventInfo.characterScoreMutiple0, eventInfo.characterScoreMutiple1,
			eventInfo.characterScoreMutiple2, eventInfo.characterScoreMutiple3, eventInfo.characterScoreMutiple4 };
		foreach (int cardId in GetContinuousLineUp ()) {
			Card card = ServiceFactory.SharedFactory.GetCardService ().GetCard (cardId);
			multiplier += ServiceFactory.SharedFactory.GetGameDataService ().GetCardScoreMultiplier (card.topStar, card.level, card.characterId);
			multiplier += UserInfoService.GetEventScoreMultiple (card.characterId, eventCharacters, eventMultiples);
		}
		return multiplier;
	}
}
