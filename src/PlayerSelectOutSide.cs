using UnityEngine;

public class PlayerSelectOutSide : MonoBehaviour {
		public GameObject rolePanel;
		private PlayerSelectUI playerSelectUIScript;
		// Use this for initialization
		void Start () {
				playerSelectUIScript = rolePanel.GetComponent<PlayerSelectUI>();
		}
		
		// Update is called once per frame
		void Update () {
		}

		/// <summary>
		/// A click here confirms the choice through the role panel's PlayerSelectUI, fetched at
		/// Start.
		/// </summary>
		void OnClick(){
				playerSelectUIScript.Select();
		}
}
