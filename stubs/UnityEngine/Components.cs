// Stand-ins for the Unity engine's rendering, animation, sound and particle components and assets (the engine is
// not in the repository): plain objects that keep what is set on them and mark what is played, so that a run can
// show which animation, sound or effect the code asked for. Nothing is drawn or heard.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
	}
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public Bounds bounds;
		public int vertexCount { get { return vertices.Length; } }
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) { bounds = new Bounds(); return; }
			Bounds b = new Bounds(vertices[0], Vector3.zero);
			foreach (Vector3 v in vertices) b.Encapsulate(v);
			bounds = b;
		}
		// Each vertex gets the normalised sum of the normals of its triangles (Cross(b - a, c - a)).
		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				Vector3 a = vertices[triangles[i]], f = Vector3.Cross(vertices[triangles[i + 1]] - a, vertices[triangles[i + 2]] - a);
				n[triangles[i]] += f; n[triangles[i + 1]] += f; n[triangles[i + 2]] += f;
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normals = n;
		}
		// A flat strip in the x-y plane facing +z: length along y from 0, width centred on x = 0, in segments; vertex
		// 2i is the +x edge and 2i + 1 the -x edge of row i. The placeholder of a road model. A branch's strip (start,
		// swing) leaves its centre at x = start, swings out by swing along x and comes back to x = 0 a segment before its
		// end, so that its last segment, which the next road goes on from, runs straight along y.
		public static Mesh Strip(float length, float width, int segments, float start = 0f, float swing = 0f)
		{
			Mesh m = new Mesh { name = "strip", vertices = new Vector3[2 * segments + 2], uv = new Vector2[2 * segments + 2], triangles = new int[6 * segments] };
			for (int i = 0; i <= segments; i++)
			{
				float t = Mathf.Min(1f, (float)i / (segments - 1)), x = start * (1f - t * t * (3f - 2f * t)) + swing * Mathf.Pow(Mathf.Sin(Mathf.PI * t), 2f);
				m.vertices[2 * i] = new Vector3(x + width / 2f, length * i / segments, 0f);
				m.vertices[2 * i + 1] = new Vector3(x - width / 2f, length * i / segments, 0f);
				m.uv[2 * i] = new Vector2(1f, (float)i / segments);
				m.uv[2 * i + 1] = new Vector2(0f, (float)i / segments);
			}
			for (int i = 0; i < segments; i++)
				new[] { 2 * i + 1, 2 * i, 2 * i + 3, 2 * i, 2 * i + 2, 2 * i + 3 }.CopyTo(m.triangles, 6 * i);
			m.RecalculateBounds();
			return m;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public Texture mainTexture;
		public Color color = Color.white;
		public int renderQueue = 2000;
		public Material() { }
		public Material(Material source) { mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue; foreach (var kv in source.properties) properties[kv.Key] = kv.Value; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public float GetFloat(string name) { return properties.TryGetValue(name, out object v) && v is float f ? f : 0f; }
		public void SetColor(string name, Color value) { if (name == "_Color") color = value; properties[name] = value; }
		public Color GetColor(string name) { return properties.TryGetValue(name, out object v) && v is Color c ? c : name == "_Color" ? color : new Color(0f, 0f, 0f, 0f); }
		public void SetVector(string name, Vector4 value) { properties[name] = value; }
		public Vector4 GetVector(string name) { return properties.TryGetValue(name, out object v) && v is Vector4 f ? f : Vector4.zero; }
		public void SetTextureScale(string name, Vector2 scale) { properties[name + "_Scale"] = scale; }
		public Vector2 GetTextureScale(string name) { return properties.TryGetValue(name + "_Scale", out object v) && v is Vector2 f ? f : Vector2.one; }
		public void SetMatrix(string name, Matrix4x4 value) { properties[name] = value; }
	}

	public class Renderer : Component
	{
		bool enabledSelf = true;
		Material own;
		public Material sharedMaterial;
		Material[] many = new Material[0];
		public bool enabled { get { return enabledSelf; } set { enabledSelf = value; } }
		public Material material
		{
			get { if (own == null) { own = sharedMaterial != null ? new Material(sharedMaterial) : new Material(); sharedMaterial = own; } return own; }
			set { own = value; sharedMaterial = value; }
		}
		public Material[] materials { get { return many.Length > 0 ? many : new[] { material }; } set { many = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { public Mesh mesh; public Mesh sharedMesh { get { return mesh; } set { mesh = value; } } }

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float time;
		public bool enabled;
		public int layer;
	}

	// Keeps the clips asked for and the name of the one last played.
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public string playing;
		AnimationState State(string name)
		{
			if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
			return s;
		}
		public bool Play() { return Play(clip != null ? clip.name : playing ?? ""); }
		public bool Play(string name) { State(name).enabled = true; State(name).time = 0f; playing = name; return true; }
		public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public int nameHash { get { return Animator.StringToHash(state ?? ""); } }
	}

	// Keeps the parameters the code sets and the state it asks to play.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string state = "";
		public float speed = 1f;
		public static int StringToHash(string name) { int h = 17; foreach (char c in name) h = h * 31 + c; return h; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void Play(string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = state }; }
	}

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	// Marks whether it plays: Play and UnPause set it, Stop and Pause clear it (and its object's waking plays it when playOnAwake).
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void UnPause() { isPlaying = true; }
	}

	public class ParticleSystem : Component
	{
	}
	public class ParticleEmitter : Component { public Vector3 localVelocity; }
	public class ParticleAnimator : Component { public Vector3 force; }
}
