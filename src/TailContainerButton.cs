using UnityEngine;

/// <summary>
/// The buttons inside the tail page's containers forward their MyButton clicks to the
/// TailPageActiveController the page is built under: a tail's container (named after the tail's id)
/// shows that tail, the page's buttons buy, upgrade or equip the tail shown.
/// </summary>
public class TailContainerButton : MonoBehaviour
{
	void ClickThis ()
	{
		GetComponentInParent<TailPageActiveController> ().ShowTail (int.Parse (gameObject.name));
	}

	void Buy ()
	{
		GetComponentInParent<TailPageActiveController> ().Buy ();
	}

	void Upgrade ()
	{
		GetComponentInParent<TailPageActiveController> ().Upgrade ();
	}

	void Use ()
	{
		GetComponentInParent<TailPageActiveController> ().Use ();
	}
}
