// Stand-in for UnityEngine.Ray (the engine is not in the repository): origin and unit direction.
using System.Globalization;

namespace UnityEngine
{
	public struct Ray
	{
		Vector3 dir;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }

		public Vector3 origin { get; set; }
		public Vector3 direction { get => dir; set => dir = value.normalized; }

		public Vector3 GetPoint(float distance) => origin + dir * distance;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Origin: {0}, Dir: {1}", origin, dir);
	}
}
