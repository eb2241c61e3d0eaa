/*
 * While the player is 50 to 60 units away, this spins the object a full relative Z turn over 0.5
 * seconds. A new spin starts only once the last one completes.
 */
using UnityEngine;
using Holoville.HOTween;

public class ComingFishRotate : MonoBehaviour {
    Tweener tweener;
    void Update() {
        float dis = Vector3.Distance(transform.position, Player.sharedPlayer().transform.position);
        if (dis < 60f && dis > 50f) {
            if (tweener == null || tweener.isComplete) {
                tweener = HOTween.To(transform, 0.5f, new TweenParms().Prop("localRotation", Quaternion.Euler(0, 0, 359.99f), true));
            }
        }
    }



}
