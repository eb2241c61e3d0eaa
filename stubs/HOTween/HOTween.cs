// Stand-in for the HOTween tween library (Holoville; not in the repository): HOTween.To animates a named
// field or property (float, Vector3, Quaternion, string) of an object over scaled time with eases, loops,
// delay and OnComplete; Sequence chains tweens. A hidden "HOTween" GameObject ticks them every frame.
using System;
using System.Collections.Generic;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutQuad, EaseInCubic, EaseOutBack, EaseInOutBack }

	public enum LoopType { Restart, Yoyo, Incremental }

	public static class HOTween
	{
		static readonly List<ABSTweenComponent> active = new List<ABSTweenComponent>();
		static GameObject host;

		public static Tweener To(object target, float duration, TweenParms parms)
		{
			Tweener tweener = new Tweener(target, duration, parms);
			Add(tweener);
			return tweener;
		}

		public static Tweener To(object target, float duration, string propName, object endValue, bool isRelative, EaseType easeType, float delay)
		{
			return To(target, duration, new TweenParms().Prop(propName, endValue, isRelative).Ease(easeType).Delay(delay));
		}

		internal static void Add(ABSTweenComponent component)
		{
			if (host == null)
			{
				host = new GameObject("HOTween");
				host.AddComponent<Runner>();
				UnityEngine.Object.DontDestroyOnLoad(host);
			}
			if (!active.Contains(component))
				active.Add(component);
		}

		internal static void Remove(ABSTweenComponent component)
		{
			active.Remove(component);
		}

		static void Tick(float deltaTime)
		{
			// A callback may kill or start tweens, so the list is walked on a copy.
			foreach (ABSTweenComponent component in active.ToArray())
			{
				if (!active.Contains(component))
					continue;
				if (component.TargetGone || (component.Advance(deltaTime) && component.autoKillOnComplete))
					component.Kill();
			}
		}

		class Runner : MonoBehaviour
		{
			void Update()
			{
				Tick(Time.deltaTime);
			}
		}
	}

	public class TweenParms
	{
		internal readonly List<PropTween> props = new List<PropTween>();
		internal EaseType ease = EaseType.EaseOutQuad;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal float delay;
		internal TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string propName, object endValue, bool isRelative = false)
		{
			props.Add(new PropTween(propName, endValue, isRelative));
			return this;
		}

		public TweenParms Ease(EaseType easeType)
		{
			ease = easeType;
			return this;
		}

		public TweenParms Loops(int count, LoopType type = LoopType.Restart)
		{
			loops = count;
			loopType = type;
			return this;
		}

		public TweenParms Delay(float seconds)
		{
			delay = seconds;
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback callback)
		{
			onComplete = callback;
			return this;
		}
	}

	public class SequenceParms
	{
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;

		public SequenceParms Loops(int count, LoopType type = LoopType.Restart)
		{
			loops = count;
			loopType = type;
			return this;
		}
	}

	public class Tweener : ABSTweenComponent
	{
		readonly object target;
		readonly EaseType ease;
		readonly List<PropTween> props;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			ease = parms.ease;
			loops = parms.loops;
			loopType = parms.loopType;
			delay = parms.delay;
			onComplete = parms.onComplete;
			props = parms.props.ConvertAll(prop => prop.Bind(target));
		}

		internal override bool TargetGone
		{
			get { return target == null || (target is UnityEngine.Object unityObject && unityObject == null); }
		}

		internal override void ApplyAt(float time, int loop)
		{
			if (TargetGone)
				return;
			if (!started)
			{
				// Start values are read when the tween first runs, after its delay.
				started = true;
				foreach (PropTween prop in props)
					prop.Startup(target);
			}
			float eased = Evaluate(ease, duration > 0f ? time / duration : 1f);
			float increments = loopType == LoopType.Incremental ? loop : 0;
			foreach (PropTween prop in props)
				prop.Apply(target, eased, increments);
		}

		static float Evaluate(EaseType ease, float t)
		{
			const float back = 1.70158f, inOutBack = back * 1.525f;
			switch (ease)
			{
				case EaseType.Linear:
					return t;
				case EaseType.EaseInCubic:
					return t * t * t;
				case EaseType.EaseOutBack:
					t -= 1f;
					return t * t * ((back + 1f) * t + back) + 1f;
				case EaseType.EaseInOutBack:
					t *= 2f;
					if (t < 1f)
						return 0.5f * t * t * ((inOutBack + 1f) * t - inOutBack);
					t -= 2f;
					return 0.5f * (t * t * ((inOutBack + 1f) * t + inOutBack) + 2f);
				default:
					return -t * (t - 2f);
			}
		}
	}

	public class Sequence : ABSTweenComponent
	{
		readonly List<KeyValuePair<float, ABSTweenComponent>> items = new List<KeyValuePair<float, ABSTweenComponent>>();
		float lastSequenceTime;

		public Sequence() : this(null)
		{
		}

		// Unlike a Tweener, a Sequence waits for Play or Restart.
		public Sequence(SequenceParms parms)
		{
			paused = true;
			if (parms != null)
			{
				loops = parms.loops;
				loopType = parms.loopType;
			}
		}

		public float Append(ABSTweenComponent component)
		{
			// The sequence drives its members from now on.
			HOTween.Remove(component);
			component.paused = false;
			items.Add(new KeyValuePair<float, ABSTweenComponent>(duration, component));
			duration += component.delay + component.TotalDuration;
			return duration;
		}

		internal override void ApplyAt(float time, int loop)
		{
			started = true;
			// Going back, later members are reset first so earlier start values win.
			bool backwards = time < lastSequenceTime;
			lastSequenceTime = time;
			for (int i = 0; i < items.Count; i++)
			{
				KeyValuePair<float, ABSTweenComponent> item = items[backwards ? items.Count - 1 - i : i];
				item.Value.Seek(time - item.Key);
			}
		}
	}
}
