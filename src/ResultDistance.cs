using UnityEngine;

/// <summary>
/// Shows the distance of the run on the UILabel beside it when the result page first shows it.
/// </summary>
public class ResultDistance : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				gameObject.GetComponent<UILabel> ().text = "" + (int)Player.sharedPlayer ().GetTotalDist ();
		}

		// Update is called once per frame
		void Update ()
		{

		}
}
