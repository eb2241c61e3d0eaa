/*
 * Spawns a pet from Resources under the player's fourth child, but only while the newbie guide is
 * at its StartGame step. An UpAndDown component is added to the pet half a second later. After
 * StartFollowPlayer, the container is moved under the player's parent and eased toward the player
 * every frame.
 */
using UnityEngine;
using System.Collections;


public class ElfPositionFix : MonoBehaviour {

	GameObject petContainerObj;
    bool shouldFollowPlayer;

	public void SetupElfPosition()  {
        if (JinxServiceFactory.SharedRegisterInterface().GetNewbieGuideService().GetGuideIndex() == (int)GuideType.StartGame) {
            petContainerObj = new GameObject("elfContainer");
            // GetChild(3) is the fourth child, so the player needs at least four children.
            petContainerObj.transform.parent = Player.sharedPlayer().transform.GetChild(3);
            petContainerObj.transform.localPosition = Vector3.zero;
            GameObject pet = (GameObject)GameObject.Instantiate(Resources.Load("pets/pet8"));
            pet.transform.parent = petContainerObj.transform;
            pet.transform.localPosition = new Vector3(-0.75f,0,-1.15f);
            StartCoroutine(DelayUpAndDown(pet));
        }
	}

    IEnumerator DelayUpAndDown(GameObject pet) {
        yield return new WaitForSeconds(0.5f);
        pet.AddComponent<UpAndDown>();
    }

    public void StartFollowPlayer() {
        shouldFollowPlayer = true;
        if (petContainerObj != null)
        {
            // Sharing the player's parent makes both local positions use the same space, which the
            // Lerp in Update relies on.
            petContainerObj.transform.parent = Player.sharedPlayer().transform.parent;
        }
    }
	void Update() {
        if (shouldFollowPlayer)
        {
            if (petContainerObj != null)
            {
                // The factor is Player.dt times clockScale times 5. For example, 0.02 × 1 × 5 =
                // 0.1 closes a tenth of the gap each frame.
                petContainerObj.transform.localPosition = Vector3.Lerp(petContainerObj.transform.localPosition, Player.sharedPlayer().transform.localPosition, Player.dt * Player.sharedPlayer().clockScale*5);
            }
        }
	}
}
