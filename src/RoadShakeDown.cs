/*
 * Shakes the road piece sideways once the player comes within effectDistance, and shows an effect
 * object for 3.6 seconds; Reset re-arms it for reuse.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class RoadShakeDown : MonoBehaviour {
	public float effectDistance = 100;
	
	private bool effectStarted = false;
	private GameObject effect;
	// Use this for initialization
	void Awake () {
		effect = transform.GetChild(2).gameObject;
	}
	
	void Start () {
	}
	
	/// <summary>
	/// effectStarted stays true until this runs, so the shake plays once per use.
	/// </summary>
	public void Reset() {
		effectStarted = false;
		effect.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
        if (Player.sharedPlayer() != null && !effectStarted && Vector3.Distance(transform.GetChild(1).transform.position, Player.sharedPlayer().transform.position) <= effectDistance) {
			Debug.Log("effect!!!!");
            // A relative x offset of -0.015 is yoyoed 60 times at 0.08 s each, 4.8 s in total;
            // with an even loop count the piece stops where it began.
            HOTween.To(transform.GetChild(1).GetChild(0).transform,
                       0.08f,
                       new TweenParms()
                       .Prop("localPosition", new Vector3(-0.015f, 0, 0), true)
                       .Loops(60, LoopType.Yoyo)
                       .Ease(EaseType.Linear)
                      );
			effectStarted = true;
			effect.SetActive(true);
			StartCoroutine(hideEffect());
			
		}
	}
	
	IEnumerator hideEffect () {
		yield return new WaitForSeconds(3.6f);
		effect.SetActive(false);
	}
}
