using UnityEngine;

public class EvolutionListController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Registers for the evolution list show notification so another screen can open this list.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.UI_EVOLUTION_LIST_SHOW);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void EvolutionListShow(){
		// Only the first child holds the visible list, so showing it means activating child 0.
		this.transform.GetChild(0).gameObject.SetActive(true);
	}
}
