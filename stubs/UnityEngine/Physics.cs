// Stand-in for the Unity engine's physics (the engine is not in the repository): box colliders as world-space
// axis-aligned boxes, OnTriggerEnter / OnTriggerExit when a trigger starts or stops overlapping another collider,
// and Raycast against the boxes with a layer mask. No more physics than the game's callers use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		internal bool enabledSelf = true;
		public bool enabled { get { return enabledSelf; } set { enabledSelf = value; } }
		public bool isTrigger;
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalSize { get { return Vector3.one; } }
		public Bounds bounds
		{
			get
			{
				Vector3 c = LocalCenter, h = LocalSize * 0.5f;
				Bounds b = new Bounds(transform.TransformPoint(c), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(c + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z)));
				return b;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return size; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Live(IEnumerable<GameObject> objects)
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components) if (c is Collider col && !col.destroyed && col.enabledSelf) list.Add(col);
			return list;
		}

		internal static void Step(IEnumerable<GameObject> objects)
		{
			List<Collider> live = Live(objects);
			List<(Collider c, Bounds b)> boxes = live.ConvertAll(c => (c, c.bounds));
			boxes.Sort((a, b) => a.b.min.x.CompareTo(b.b.min.x));
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count && boxes[j].b.min.x <= boxes[i].b.max.x; j++)
				{
					Collider a = boxes[i].c, b = boxes[j].c;
					if (!a.isTrigger && !b.isTrigger) continue;
					if (a.gameObject == b.gameObject || !boxes[i].b.Intersects(boxes[j].b)) continue;
					now.Add(a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a));
				}
			foreach ((Collider a, Collider b) in now)
				if (!touching.Contains((a, b))) { Send(a, b, "OnTriggerEnter"); }
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b))) Send(a, b, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Send(Collider a, Collider b, string message)
		{
			if (a) a.gameObject.Deliver(message, b);
			if (b && a) b.gameObject.Deliver(message, a);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Live(EngineHost.AllObjects()))
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (!c.bounds.IntersectRay(ray, out float d) || d < 0f || d > maxDistance || d >= best) continue;
				best = d;
				hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) };
			}
			return hit.collider != null;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) { return Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask); }
	}
}
