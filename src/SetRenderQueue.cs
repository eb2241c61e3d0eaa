using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	public int renderQueue = 3001;

	private Material mMat = null;

	void Start()
	{
		Renderer renderer = GetComponent<Renderer>();

		// Falls back to the renderer on a ParticleSystem; with neither, nothing changes.
		if( renderer == null )
		{
			ParticleSystem ps = GetComponent<ParticleSystem>();

			if( ps != null )
			{
				renderer = ps.GetComponent<Renderer>();
			}
		}
		
		if( renderer != null )
		{
			// use "new" to instantiate the material to avoid the material.renderQueue != sharedMaterial.renderQueue bug in unity3d 3.x and 4.x
			mMat = new Material( renderer.sharedMaterial );
			mMat.renderQueue = renderQueue;
			renderer.material = mMat;
		}
	}
	
	void OnDestroy()
	{
		if( mMat != null )
		{
			Object.Destroy( mMat );
		}
	}
}
