// Stand-in for HOTween's Core namespace (Holoville; not in the repository): the callback delegate, the
// shared timeline of tweeners and sequences (delay, loops, yoyo, completion) and the reflected member
// that a tween writes.
using System;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	public static class TweenDelegate
	{
		public delegate void TweenCallback();
	}

	public abstract class ABSTweenComponent
	{
		public bool autoKillOnComplete = true;
		internal float duration;
		internal float delay;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal TweenDelegate.TweenCallback onComplete;
		internal bool paused;
		internal bool killed;
		internal bool started;
		// Last time shown while a member of a sequence (-1: never shown).
		float lastTime = -1f;
		float elapsed;
		float waited;

		public bool isComplete { get; private set; }

		internal float TotalDuration
		{
			get { return loops < 0 ? float.PositiveInfinity : duration * Math.Max(loops, 1); }
		}

		internal virtual bool TargetGone
		{
			get { return false; }
		}

		public void Play()
		{
			if (killed)
				return;
			paused = false;
			HOTween.Add(this);
		}

		public void Restart()
		{
			if (killed)
				return;
			elapsed = 0f;
			waited = 0f;
			isComplete = false;
			if (started)
				GoTo(0f);
			Play();
		}

		public void Kill()
		{
			killed = true;
			HOTween.Remove(this);
		}

		// Advances a playing tween by deltaTime; true when it has just completed.
		internal bool Advance(float deltaTime)
		{
			if (paused || isComplete || killed)
				return false;
			if (waited < delay)
			{
				waited += deltaTime;
				if (waited < delay)
					return false;
				deltaTime = waited - delay;
				waited = delay;
			}
			elapsed += deltaTime;
			bool done = elapsed >= TotalDuration;
			if (done)
				elapsed = TotalDuration;
			GoTo(elapsed);
			if (!done)
				return false;
			isComplete = true;
			if (onComplete != null)
				onComplete();
			return true;
		}

		// Moves a sequence member to a time of its own timeline (delay included).
		internal void Seek(float localTime)
		{
			float time = localTime - delay;
			if (killed || (time < 0f && !started))
				return;
			float total = TotalDuration;
			time = Math.Max(0f, Math.Min(time, total));
			if (time == lastTime)
				return;
			bool finishing = time >= total && lastTime < total;
			lastTime = time;
			GoTo(time);
			isComplete = time >= total;
			if (finishing && onComplete != null)
				onComplete();
		}

		void GoTo(float time)
		{
			int count = Math.Max(loops, 1);
			int loop = count - 1;
			float loopTime = 0f;
			if (duration > 0f)
			{
				loop = (int)(time / duration);
				loopTime = loop == 0 ? time : time - loop * duration;
				if (loops >= 0 && loop >= count)
				{
					loop = count - 1;
					loopTime = duration;
				}
			}
			bool backwards = loopType == LoopType.Yoyo && loop % 2 == 1;
			ApplyAt(backwards ? duration - loopTime : loopTime, loop);
		}

		internal abstract void ApplyAt(float time, int loop);
	}

	// One animated member: float, Vector3, Quaternion (tweened through its euler angles, so turns of
	// almost 360 degrees work) or string (the end text replaces the start text letter by letter).
	internal sealed class PropTween
	{
		readonly string name;
		readonly object end;
		readonly bool relative;
		FieldInfo field;
		PropertyInfo property;
		Type type;
		Vector3 start;
		Vector3 change;
		string startText;

		internal PropTween(string name, object end, bool relative)
		{
			this.name = name;
			this.end = end;
			this.relative = relative;
		}

		// A fresh copy tied to the target's member, so the parms keep no tween state.
		internal PropTween Bind(object target)
		{
			PropTween bound = new PropTween(name, end, relative);
			bound.Resolve(target);
			return bound;
		}

		void Resolve(object target)
		{
			const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			for (Type t = target.GetType(); t != null && field == null && property == null; t = t.BaseType)
			{
				field = t.GetField(name, flags);
				if (field == null)
					property = t.GetProperty(name, flags);
			}
			if (field == null && property == null)
				throw new MissingMemberException(target.GetType().Name, name);
			type = field != null ? field.FieldType : property.PropertyType;
			if (type != typeof(float) && type != typeof(Vector3) && type != typeof(Quaternion) && type != typeof(string))
				throw new NotSupportedException("HOTween cannot tween " + type.Name + " " + name);
		}

		internal void Startup(object target)
		{
			object now = field != null ? field.GetValue(target) : property.GetValue(target);
			if (type == typeof(string))
			{
				startText = (string)now ?? "";
				return;
			}
			start = ToVector(now);
			change = relative ? ToVector(end) : ToVector(end) - start;
			if (type == typeof(Quaternion) && !relative)
				change = new Vector3(ShortestAngle(change.x), ShortestAngle(change.y), ShortestAngle(change.z));
		}

		internal void Apply(object target, float eased, float increments)
		{
			object value;
			if (type == typeof(string))
			{
				string endText = (string)end ?? "";
				int shown = Math.Max(0, Math.Min(endText.Length, (int)Math.Round(endText.Length * eased)));
				value = endText.Substring(0, shown) + (startText.Length > shown ? startText.Substring(shown) : "");
			}
			else
			{
				Vector3 v = start + change * (increments + eased);
				if (type == typeof(float))
					value = v.x;
				else if (type == typeof(Vector3))
					value = v;
				else
					value = Quaternion.Euler(v);
			}
			if (field != null)
				field.SetValue(target, value);
			else
				property.SetValue(target, value);
		}

		Vector3 ToVector(object value)
		{
			if (type == typeof(Quaternion))
				return ((Quaternion)value).eulerAngles;
			if (type == typeof(Vector3))
				return (Vector3)value;
			return new Vector3(Convert.ToSingle(value), 0f, 0f);
		}

		static float ShortestAngle(float angle)
		{
			angle %= 360f;
			return angle > 180f ? angle - 360f : angle < -180f ? angle + 360f : angle;
		}
	}
}
