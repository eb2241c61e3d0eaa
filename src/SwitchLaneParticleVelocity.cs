/*
 * Gives a particle effect a sideways kick on lane switches. onSwitchLeft and onSwitchRight set
 * gravityX and forceX to their maximums: positive for left, negative for right. HOTween then eases
 * both linearly back to zero. Update copies them each frame into the emitter's X velocity and the
 * animator's X force. The tween timing is the player's leftRightTime divided by timeFactor.
 */
using UnityEngine;
using System.Linq;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class SwitchLaneParticleVelocity : MonoBehaviour {

	public float gravityX;
	public float maxForceLeftRight = 15f;

	public float forceX;
	public float maxForceX = 15f;

	public float maxAngleUpwards = 15f;

	public float timeFactor = 3f;

	ParticleEmitter emitter;

	ParticleAnimator animator;

	// Use this for initialization
	void  Start ()
	{
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_ON_SWITCH_LEFT);
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationConstant.INGAME_ON_SWITCH_RIGHT);
		emitter = GetComponent<ParticleEmitter>();

		animator = GetComponent<ParticleAnimator> ();
	}
	
	// Update is called once per frame
	void  Update ()
	{
		// Only X is overwritten; the emitter's Y and Z velocity are kept.
		emitter.localVelocity = new Vector3 (gravityX, emitter.localVelocity.y, emitter.localVelocity.z);
		animator.force = new Vector3 (forceX, 0, 0);
	}

	void onSwitchLeft() {


			gravityX = maxForceLeftRight;
			
			Sequence f1Sequence = new Sequence(new SequenceParms());
			// HOTween finds the field by the name string, so it must match the field. The last
			// argument is a delay of the same length. With leftRightTime 0.3 and timeFactor 3, the
			// kick holds for 0.1 s and then fades to zero over 0.1 s.
			f1Sequence.Append (HOTween.To(this, Player.sharedPlayer().leftRightTime/timeFactor, "gravityX", 0, false, EaseType.Linear, Player.sharedPlayer().leftRightTime/timeFactor));
			f1Sequence.Play();

			forceX = maxForceX;
			
			Sequence f2Sequence = new Sequence(new SequenceParms());
			f2Sequence.Append (HOTween.To(this, Player.sharedPlayer().leftRightTime/timeFactor, "forceX", 0, false, EaseType.Linear, Player.sharedPlayer().leftRightTime/timeFactor));
			f2Sequence.Play();
	}
	
	void onSwitchRight() {

			// Mirror of onSwitchLeft with negated starting values.
			gravityX = -maxForceLeftRight;
			
			Sequence f1Sequence = new Sequence(new SequenceParms());
			f1Sequence.Append (HOTween.To(this, Player.sharedPlayer().leftRightTime/timeFactor, "gravityX", 0, false, EaseType.Linear, Player.sharedPlayer().leftRightTime/timeFactor));
			f1Sequence.Play();

			forceX = -maxForceX;

			Sequence f2Sequence = new Sequence(new SequenceParms());
			f2Sequence.Append (HOTween.To(this, Player.sharedPlayer().leftRightTime/timeFactor, "forceX", 0, false, EaseType.Linear, Player.sharedPlayer().leftRightTime/timeFactor));
			f2Sequence.Play();
	}
}
