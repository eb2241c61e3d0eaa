using UnityEngine;

/// <summary>
/// The equipped tail (TailService) on the running character: set up again on each character switch, on the
/// player's model (child 3) under the character.
/// </summary>
public class TailPositionFix : MonoBehaviour {
	private GameObject tail;

	public void SetupTailPosition() {
		Tail usedTail = ServiceFactory.SharedFactory.GetTailService().GetUsedTail();
		if (usedTail == null) {
			return;
		}
		if (tail == null) {
			tail = (GameObject)Instantiate(Resources.Load("tails/tail" + usedTail.prefabId));
		}
		tail.transform.parent = transform.GetChild(3).GetChild(0);
		tail.transform.localPosition = Vector3.zero;
	}
}
