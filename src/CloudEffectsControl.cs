/*
 * Spawns a short-lived cloud particle effect under this object whenever CloudEffectShow is called.
 */
using UnityEngine;

public class CloudEffectsControl : MonoBehaviour
{
    GameObject cloudEffect;
	// Use this for initialization
	void Start () {
        NotificationCenter.DefaultCenter.AddObserver(this, NotificationConstant.INGAME_CLOUD_EFFECT_SHOW);
	}
	
	// Update is called once per frame
	void Update () {
	}
    public void CloudEffectShow()
    {
        // Each call creates a new instance that destroys itself after 10 seconds; the field keeps
        // only the latest one.
        cloudEffect = Instantiate(Resources.Load("particles/Fly_chuchang")) as GameObject;
        cloudEffect.transform.parent = this.transform;
        cloudEffect.transform.localPosition = new Vector3(-6.9f, -33.2f, -800);
        cloudEffect.transform.localScale = new Vector3(568,568,568);
        Destroy(cloudEffect, 10);
    }
}
