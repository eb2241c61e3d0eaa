using UnityEngine;

public class downStart : StateMachineBehaviour {

    /// <summary>
    /// Slope particles live only while this animator state is active; exiting the state recycles
    /// them.
    /// </summary>
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Player.sharedPlayer().particleActiveManager.CreateSlopeParticle(1);
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        Player.sharedPlayer().particleActiveManager.RecycleSlopeParticle();
    }
}
