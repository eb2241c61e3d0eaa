using UnityEngine;
using System.Collections;

/// <summary>
/// A pet card of the pet page's grid (PetPageBag): shows its pet's level (child 1) and icon (child
/// 2); a tap (NGUI's OnClick, so an empty card, whose control PetPageBag removes, takes none) marks
/// it selected (child 5) and shows its pet on the page.
/// </summary>
public class PetSelfControl : MonoBehaviour
{
	public int petId;

	public void PetSelfRenewal (int petId)
	{
		this.petId = petId;
		Pet pet = ServiceFactory.SharedFactory.GetPetDataService ().GetPet (petId);
		transform.GetChild (1).GetComponent<UILabel> ().text = pet.level.ToString ();
		transform.GetChild (2).GetComponent<UISprite> ().spriteName = pet.image;
	}

	void OnClick ()
	{
		ClickThis ();
	}

	public void ClickThis ()
	{
		foreach (GameObject card in PetPageBag.IdToGameObject.Values) {
			card.transform.GetChild (5).gameObject.SetActive (card == gameObject);
		}
		Hashtable data = new Hashtable ();
		data.Add (PetPageActiveController.PET_ID_KEY, petId);
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationConstant.UI_PET_REFRESH_INFO, data);
	}
}
