using UnityEngine;

/// <summary>
/// A pooled object's script. ObjectPool calls Reset when it hands a sleeping object out again,
/// with the transforms the caller gave (both may be null).
/// </summary>
public class PoolObjectBehavior : MonoBehaviour {

	public virtual void Reset(Transform bornTransform, Transform localTransform) {
	}
}
