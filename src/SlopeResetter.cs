/*
 * Reset clears the entered flag and stores the object's current local height as its recorded y.
 */
using UnityEngine;

public class SlopeResetter : LocalYRecorder
{
    public bool hasEntered;

    public override void Reset(Transform bornTransform, Transform localTransform)
    {
        this.hasEntered = false;
        this.localY = localTransform.localPosition.y;
    }
}
