using UnityEngine;

/// <summary>
/// The tool effects on the player, under its child 4 as the other effects are: a short flash when
/// a tool is picked up, and the magnet's effect, kept while the magnet lasts.
/// </summary>
public class ToolParticleActiveManager : MonoBehaviour {
	GameObject magnet;

	public void CreateGetToolParticle() {
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(Attach("particles/chidaoju"), 0.5f);
	}

	public void CreateMagnetParticle() {
		magnet = Attach("particles/citie");
	}

	public void RecycleMagnetParticle() {
		ObjectPool.DefaultObjectPool.returnObjectToPool(magnet);
	}

	private GameObject Attach(string particleName) {
		GameObject effect = ObjectPool.DefaultObjectPool.GetObjectFromPool(particleName, null, null);
		effect.transform.parent = transform.GetChild(4);
		effect.transform.localScale = Vector3.one;
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localRotation = Quaternion.identity;
		return effect;
	}
}
