using UnityEngine;

public class BadgePageButton : MonoBehaviour {
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}





		/// <summary>
		/// Forwards to the controller on the parent; the parent must carry BadgePageControllerNew.
		/// </summary>
		void BadgePanelHide()
		{ 
				transform.parent.GetComponent<BadgePageControllerNew>(). BadgePanelHide();
		}

		void UpgradeBadge()
		{
				transform.parent.GetComponent<BadgePageControllerNew>(). UpgradeBadge();
		}
}
