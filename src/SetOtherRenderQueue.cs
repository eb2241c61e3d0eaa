using UnityEngine;

public class SetOtherRenderQueue : MonoBehaviour
{
	public int renderQueue = 3001;

	private Material mMat = null;

	void Start()
	{
		// Accessing .material gives this renderer its own material instance; mMat is never
		// assigned here, so OnDestroy does nothing.
		GetComponent<Renderer>().material.renderQueue = renderQueue;
	}
	
	void OnDestroy()
	{
		if( mMat != null )
		{
			Object.Destroy( mMat );
		}
	}
}
