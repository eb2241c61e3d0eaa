// Stand-in for NGUI's NGUITools (the UI library is not in the repository): the hierarchy helpers the game calls.
using UnityEngine;

public static class NGUITools
{
	// A behaviour counts as active when it is enabled and its object is active in the hierarchy.
	public static bool GetActive(Behaviour mb)
	{
		return mb && mb.enabled && mb.gameObject.activeInHierarchy;
	}

	public static bool GetActive(GameObject go)
	{
		return go && go.activeInHierarchy;
	}

	// The first T on the object itself or on one of its parents.
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T found = t.GetComponent<T>();
			if (found != null) return found;
		}
		return null;
	}
}
