// Stand-ins for the Unity engine's rendering, animation, sound and particle components and assets (the engine is
// not in the repository): plain objects that keep what is set on them and mark what is played, so that a run can
// show which animation, sound or effect the code asked for. Nothing is drawn or heard.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }
	public class Texture : Object { public int width, height; public FilterMode filterMode; public TextureWrapMode wrapMode; }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
		public void Apply() { }
	}
	public class Sprite : Object { }
	public class Font : Object { }
	public class AudioClip : Object { public float length; }
	public class AnimationClip : Object { public float length = 1f; public WrapMode wrapMode; }
	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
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
		// swing) leaves its centre at x = start, swings out by swing along x and comes back to x = 0, straight at both ends.
		public static Mesh Strip(float length, float width, int segments, float start = 0f, float swing = 0f)
		{
			Mesh m = new Mesh { name = "strip", vertices = new Vector3[2 * segments + 2], uv = new Vector2[2 * segments + 2], triangles = new int[6 * segments] };
			for (int i = 0; i <= segments; i++)
			{
				float t = (float)i / segments, x = start * (1f - t * t * (3f - 2f * t)) + swing * Mathf.Pow(Mathf.Sin(Mathf.PI * t), 2f);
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
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;
		public int renderQueue = 2000;
		public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
		public Material() { }
		public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue; foreach (var kv in source.properties) properties[kv.Key] = kv.Value; }
		public Material(Shader shader) { this.shader = shader; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public float GetFloat(string name) { return properties.TryGetValue(name, out object v) && v is float f ? f : 0f; }
		public void SetColor(string name, Color value) { if (name == "_Color") color = value; properties[name] = value; }
		public Color GetColor(string name) { return properties.TryGetValue(name, out object v) && v is Color c ? c : name == "_Color" ? color : new Color(0f, 0f, 0f, 0f); }
		public void SetTexture(string name, Texture value) { if (name == "_MainTex") mainTexture = value; properties[name] = value; }
		public Texture GetTexture(string name) { return properties.TryGetValue(name, out object v) ? v as Texture : name == "_MainTex" ? mainTexture : null; }
		public void SetVector(string name, Vector4 value) { properties[name] = value; }
		public bool HasProperty(string name) { return properties.ContainsKey(name) || name == "_Color" || name == "_MainTex"; }
		public void SetTextureOffset(string name, Vector2 offset) { mainTextureOffset = offset; }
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
		public Material[] sharedMaterials = new Material[0];
		public bool enabled { get { return enabledSelf; } set { enabledSelf = value; } }
		public bool castShadows, receiveShadows;
		public int sortingOrder;
		public bool isVisible { get { return enabledSelf && gameObject.activeInHierarchy; } }
		public Material material
		{
			get { if (own == null) { own = sharedMaterial != null ? new Material(sharedMaterial) : new Material(); sharedMaterial = own; } return own; }
			set { own = value; sharedMaterial = value; }
		}
		public Material[] materials { get { return sharedMaterials.Length > 0 ? sharedMaterials : new[] { material }; } set { sharedMaterials = value; } }
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }
	public class LineRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time; }
	public class MeshFilter : Component { public Mesh mesh; public Mesh sharedMesh { get { return mesh; } set { mesh = value; } } }

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f, time, weight, length = 1f, normalizedTime;
		public bool enabled;
		public WrapMode wrapMode;
		public int layer;
	}

	// Keeps the clips and which one plays; a clip that is not looped stops after its length.
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public string playing;
		public AnimationState this[string name] { get { return State(name); } }
		AnimationState State(string name)
		{
			if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
			return s;
		}
		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }
		public bool Play() { return Play(clip != null ? clip.name : playing ?? ""); }
		public bool Play(string name) { State(name).enabled = true; State(name).time = 0f; playing = name; return true; }
		public bool Play(string name, PlayMode mode) { return Play(name); }
		public bool Play(PlayMode mode) { return Play(); }
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }
		public AnimationState PlayQueued(string name) { Play(name); return State(name); }
		public AnimationState PlayQueued(string name, QueueMode mode) { Play(name); return State(name); }
		public void Stop() { playing = null; }
		public void Stop(string name) { if (playing == name) playing = null; }
		public void Rewind() { }
		public void Rewind(string name) { State(name).time = 0f; }
		public void Sample() { }
		public void Blend(string name) { }
		public void Blend(string name, float weight) { }
		public void AddClip(AnimationClip c, string name) { State(name).clip = c; }
		public AnimationClip GetClip(string name) { return State(name).clip; }
		public int GetClipCount() { return states.Count; }
		public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public int nameHash { get { return Animator.StringToHash(state ?? ""); } }
		public float normalizedTime { get; internal set; }
		public float length { get { return 1f; } }
		public bool IsName(string name) { return state == name || (state != null && state.EndsWith("." + name)); }
	}

	// Keeps the parameters the code sets and the state it asks to play.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string state = "";
		public float speed = 1f;
		public bool applyRootMotion;
		public static int StringToHash(string name) { int h = 17; foreach (char c in name) h = h * 31 + c; return h; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
		public void SetTrigger(string name) { parameters[name] = true; }
		public void ResetTrigger(string name) { parameters.Remove(name); }
		public void Play(string stateName) { state = stateName; }
		public void Play(string stateName, int layer) { state = stateName; }
		public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
		public void CrossFade(string stateName, float transition) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = state }; }
	}

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	// Marks what is played; the clip stops after its length unless it loops.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Play(ulong delay) { isPlaying = true; }
		public void PlayOneShot(AudioClip c) { isPlaying = true; }
		public void PlayOneShot(AudioClip c, float volumeScale) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void UnPause() { isPlaying = true; }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
	}
	public class AudioListener : Behaviour { public static float volume = 1f; public static bool pause; }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isStopped { get { return !isPlaying; } }
		public bool loop = true, playOnAwake = true;
		public float duration = 1f, startSpeed, startSize = 1f, startLifetime = 1f, emissionRate, playbackSpeed = 1f, time;
		public Color startColor = Color.white;
		public bool enableEmission = true;
		public int particleCount { get { return isPlaying ? 1 : 0; } }
		public void Play() { isPlaying = true; foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = true; }
		public void Play(bool withChildren) { if (withChildren) Play(); else isPlaying = true; }
		public void Stop() { isPlaying = false; foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = false; }
		public void Stop(bool withChildren) { if (withChildren) Stop(); else isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void Clear() { }
		public void Clear(bool withChildren) { }
		public void Simulate(float t) { }
		public void Emit(int count) { }
		public bool IsAlive() { return isPlaying; }
		public bool IsAlive(bool withChildren) { return isPlaying; }
	}
	public class ParticleEmitter : Component { public bool emit = true; public float minSize, maxSize, minEnergy, maxEnergy, minEmission, maxEmission; public Vector3 localVelocity, worldVelocity; public void ClearParticles() { } public void Emit() { } }
	public class ParticleAnimator : Component { public bool autodestruct; public Vector3 force; public Color[] colorAnimation = new Color[5]; }
	public class Light : Behaviour { public Color color = Color.white; public float intensity = 1f, range = 10f; }
}
