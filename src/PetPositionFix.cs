/*
 * Places the player's pet model beside the character and later lets it trail the player smoothly.
 * SetupPetPosition must run first to create the container under the player. StartFollowPlayer then
 * moves the container up to the player's parent, so Update can ease it toward the player each
 * frame.
 */
using UnityEngine;

public class PetPositionFix : MonoBehaviour {
	private GameObject petContainerObj;
	private GameObject pet;
	private bool shouldFollowPlayer;

	public void SetupPetPosition() {
		Pet equippedPet = ServiceFactory.SharedFactory.GetPetDataService().GetUsedPet();
		// During the start-game guide step the pet2 prefab is shown even when no pet is equipped.
		bool addNewbiePet = (JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() == (int)GuideType.StartGame);
		if(equippedPet != null || addNewbiePet) {
			petContainerObj = new GameObject("petContainer");
			petContainerObj.transform.parent = Player.sharedPlayer().transform.GetChild(3);
			petContainerObj.transform.localPosition = Vector3.zero;
			if(addNewbiePet) {
				pet = (GameObject)Instantiate(Resources.Load("pets/pet2"));
			}else{
				pet = (GameObject)Instantiate(Resources.Load("pets/pet" + equippedPet.id));
			}
			pet.transform.parent = petContainerObj.transform;
			pet.transform.localPosition = new Vector3(0.75f, 0, -1.15f);
			pet.AddComponent<UpAndDown>();
		}
	}

	public void StartFollowPlayer() {
		shouldFollowPlayer = true;
		if(petContainerObj != null) {
			petContainerObj.transform.parent = Player.sharedPlayer().transform.parent;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(shouldFollowPlayer && petContainerObj != null) {
			// Both positions are local to the player's parent; at a dt of 0.02 and a clock scale
			// of 1, the pet closes 18% of the gap each frame.
			petContainerObj.transform.localPosition = 
				Vector3.Lerp(petContainerObj.transform.localPosition, 
				             Player.sharedPlayer().transform.localPosition,
				             Player.dt * Player.sharedPlayer().clockScale * 9f);
		}
	}
}
