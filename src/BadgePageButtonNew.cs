using UnityEngine;

public class BadgePageButtonNew : MonoBehaviour {
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}





		/// <summary>
		/// The parent must carry BadgePageControllerNew or these calls throw.
		/// </summary>
		void BadgePanelHide()
		{
				transform.parent.GetComponent<BadgePageControllerNew>(). BadgePanelHide();
		}

		void UpgradeBadge()
		{
				transform.parent.GetComponent<BadgePageControllerNew>(). UpgradeBadge();
		}


	public void ShowNotOpenMessge(){
		// Shows a simple popup message at a fixed local position (131,193).
		ConmonPop.passShowSimpleMessage(this, new Vector3(131, 193, 0), "未达到开启条件", true);
	}
}
