using UnityEngine;

public class SetOtherRenderQueue : MonoBehaviour
{
	public int renderQueue = 3001;

	private Material mMat = null;

	void Start()
	{
		// Accessing .material gives this renderer its own material instance; mMat keeps it so that
		// OnDestroy destroys it.
		mMat = GetComponent<Renderer>().material;
		mMat.renderQueue = renderQueue;
	}
	
	void OnDestroy()
	{
		if( mMat != null )
		{
			Object.Destroy( mMat );
		}
	}
}
