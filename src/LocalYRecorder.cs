using UnityEngine;

public class LocalYRecorder : PoolObjectBehavior
{
    protected float localY;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public float GetLocalY()
    {
        // Returns zero until Reset has run at least once.
        return localY;
    }

    public override void Reset(Transform bornTransform, Transform localTransform)
    {
        // Stores the spawn-time local height each time the pooled object is reset.
        localY = localTransform.localPosition.y;
    }
}
