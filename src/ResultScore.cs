/*
 * Counts the label up from zero to the player's score, adding a fixed step on each Update and
 * clamping at the target.
 */
using UnityEngine;

public class ResultScore : MonoBehaviour
{
		float velocityScore;
		Player playerScript;
		public UILabel label;
		private int total;
		private int targetScore;
		private float dt;
		private float calculateTime = 4.0f;
		int multiple = 7;

		// Use this for initialization
		void Start ()
		{
				playerScript = Player.sharedPlayer ();				
				label = gameObject.GetComponent<UILabel> ();
				targetScore = (int)playerScript.score;
				total = 0;
				dt = 0.033333335f; //固定值
				// Step per frame assumes 30 frames per second over four seconds; a score of 1200
				// gives 10 per frame.
				velocityScore = targetScore * 1f / calculateTime * 1f * dt;
				Debug.Log (targetScore + "   " + velocityScore + "   " + calculateTime);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (total < targetScore) {
						// Adds at least one per frame, so scores below 120 still finish counting.
						total += Mathf.Max (1, (int)velocityScore);
						total = Mathf.Min (total, targetScore);
				}
				label.text = "得分:" + total;
		}
}
