// Stand-in for Unity's camera, rendering, audio, animation and particle components: plain data holders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get { GameObject go = Engine.Live().FirstOrDefault(o => o.activeInHierarchy && o.tag == "MainCamera" && o.GetComponent<Camera>() != null); return go == null ? null : go.GetComponent<Camera>(); }
		}

		// Half the view's height and width at one unit of depth (perspective) or the view's half size (orthographic).
		Vector2 Half { get { float h = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f); return new Vector2(h * aspect, h); } }

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float depth = orthographic || l.z == 0f ? 1f : l.z;
			return new Vector3((l.x / depth / Half.x + 1f) * Screen.width / 2f, (l.y / depth / Half.y + 1f) * Screen.height / 2f, l.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			float depth = orthographic ? 1f : screen.z;
			Vector3 l = new Vector3((screen.x * 2f / Screen.width - 1f) * Half.x * depth, (screen.y * 2f / Screen.height - 1f) * Half.y * depth, screen.z);
			return transform.position + transform.rotation * l;
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			Vector3 l = new Vector3((screen.x * 2f / Screen.width - 1f) * Half.x, (screen.y * 2f / Screen.height - 1f) * Half.y, 1f);
			if (orthographic) return new Ray(transform.position + transform.rotation * new Vector3(l.x, l.y, 0f), transform.forward);
			return new Ray(transform.position, transform.rotation * l);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		public Material material { get { return shared ?? (shared = new Material()); } set { shared = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }
	public class Projector : Behaviour { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public float spatialBlend;
		public float time;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop or Pause, as no clip ever ends here; in Unity it turns
		/// false when a non-looping clip finishes.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		/// <summary>
		/// Plays nothing, unlike Unity.
		/// </summary>
		public void PlayOneShot(AudioClip c) { }
	}

	public class ParticleSystem : Component
	{
		public float startLifetime = 5f;
		public float startSpeed = 5f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AnimationState
	{
		internal float startedAt = -1f;
		public float time { get { return startedAt < 0f ? 0f : Time.time - startedAt; } }
	}

	// Clips are only names: a clip's time runs from when it is played.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] { get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState(); return s; } }
		/// <summary>
		/// Once any clip is played, this stays true, as clips never end here.
		/// </summary>
		public bool isPlaying { get { return states.Values.Any(s => s.startedAt >= 0f); } }
		/// <summary>
		/// Starts no clip, whereas Unity's parameterless Play starts the default clip.
		/// </summary>
		public bool Play() { return true; }
		public bool Play(string name) { this[name].startedAt = Time.time; return true; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<int, float> floats = new Dictionary<int, float>();
		/// <summary>
		/// string.GetHashCode can differ between runs on .NET, unlike Unity's fixed hash, so ids
		/// hold only within one process.
		/// </summary>
		public static int StringToHash(string name) { return name.GetHashCode(); }
		public void SetTrigger(string name) { }
		public void SetTrigger(int id) { }
		public void SetFloat(string name, float value) { floats[StringToHash(name)] = value; }
		public void SetFloat(int id, float value) { floats[id] = value; }
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}
	public class GUIStyleState { public Color textColor; }
}
