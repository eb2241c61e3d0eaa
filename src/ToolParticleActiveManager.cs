using UnityEngine;

/// <summary>
/// The tool effects on the player, under its child 4 as the other effects are: a short flash when
/// a tool is picked up or a diamond eaten, and the magnet's and the enlarge's effects, kept while they last.
/// </summary>
public class ToolParticleActiveManager : MonoBehaviour {
	GameObject magnet;
	GameObject enlarge;

	public void CreateGetToolParticle() {
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(Attach("particles/chidaoju"), 0.5f);
	}

	public void CreateMagnetParticle() {
		magnet = Attach("particles/citie");
	}

	public void RecycleMagnetParticle() {
		ObjectPool.DefaultObjectPool.returnObjectToPool(magnet);
	}

	public void CreateEnlargeParticle() {
		enlarge = Attach("particles/bianda");
	}

	public void RecycleEnlargeParticle() {
		ObjectPool.DefaultObjectPool.returnObjectToPool(enlarge);
	}

	public void CreateEatDiamondParticle() {
		ObjectPool.DefaultObjectPool.returnObjectToPoolWithDelay(Attach("particles/chizuanshi"), 0.5f);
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
