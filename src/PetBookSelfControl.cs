using UnityEngine;

/// <summary>
/// A pet's card in a book or on the shop's result page: its pet's name (child 0). isCanClick is
/// cleared where the card is only shown.
/// </summary>
public class PetBookSelfControl : MonoBehaviour
{
	public int PetID;
	public bool isCanClick = true;

	public void RefreshBookData (int petID)
	{
		PetID = petID;
		transform.GetChild (0).GetComponent<UILabel> ().text = ServiceFactory.SharedFactory.GetPetDataService ().GetPet (petID).name;
	}
}
