/*
 * Each recycled row in this wrap list is refilled by the sibling PlayerEvolutionListDisplay, which
 * gets the row's real index negated.
 */
using UnityEngine;

public class EvolutionListWrapContent : UIWrapContent {
	private PlayerListDisplay playerListDisplay;
	private PlayerEvolutionListDisplay evolutionListDisplayer;

	protected override void Start () {
		base.Start ();
		onInitializeItem = OnRefreshItemEvent;
		evolutionListDisplayer = this.GetComponent<PlayerEvolutionListDisplay>();
	}

	public void OnRefreshItemEvent(GameObject go , int wrapIndex ,int realIndex){
		// A realIndex of -2 reaches RefreshCard as 2.
		evolutionListDisplayer.RefreshCard(go,-realIndex);
	}
}
