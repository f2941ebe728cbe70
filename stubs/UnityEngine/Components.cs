// Stand-in for Unity's built-in components and assets (Animator, Animation, Camera, Canvas, audio, renderers,
// materials, sprites, textures, NavMeshAgent): a plain replacement that keeps their state, not the Unity engine.
// Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		string state = "Idle", current = "Idle";

		public float speed { get; set; } = 1f;

		internal override void OnCloned() { parameters = new Dictionary<string, object>(parameters); }

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
			if (value) state = name;
			else if (state == name) state = parameters.LastOrDefault(p => p.Value is true).Key ?? "Idle";
		}

		public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
		/// <summary>
		/// A trigger stays set here until ResetTrigger; Unity clears it once a transition consumes
		/// it.
		/// </summary>
		public void SetTrigger(string name) { parameters[name] = true; state = name; }
		public void ResetTrigger(string name) => parameters.Remove(name);
		public void SetFloat(string name, float value) => parameters[name] = value;
		public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
		public void SetInteger(string name, int value) => parameters[name] = value;
		public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
		/// <summary>Stand-in: the state of the frame's last animator pass, named after the last trigger, or the last bool
		/// still true.</summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(current);
		public void Play(string stateName) => state = stateName;
		internal void Pass() => current = state;
	}

	public struct AnimatorStateInfo
	{
		readonly string state;
		internal AnimatorStateInfo(string state) { this.state = state; }
		public bool IsName(string name) => state == name;
	}

	public sealed class AnimationState
	{
		public float speed { get; set; } = 1f;
		/// <summary>Stand-in: clips have no content; each plays for this many seconds at speed 1.</summary>
		public float length { get; set; } = 1f;
		public string name { get; internal set; }
		internal float playedFor = -1f;
	}

	public sealed class Animation : Behaviour, ITick
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		internal override void OnCloned() { states = states.ToDictionary(s => s.Key, s => new AnimationState { name = s.Key, speed = s.Value.speed, length = s.Value.length }); }

		public AnimationState this[string name]
		{
			get
			{
				// An unknown name makes a new state here, while Unity's indexer gives null for a
				// clip the component lacks.
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public bool isPlaying => states.Values.Any(s => s.playedFor >= 0);

		public bool Play(string animation)
		{
			foreach (AnimationState s in states.Values) s.playedFor = -1f;
			this[animation].playedFor = 0f;
			return true;
		}

		public bool Play() => states.Count > 0 && Play(states.Keys.First());
		public bool IsPlaying(string name) => states.TryGetValue(name, out AnimationState s) && s.playedFor >= 0;
		public void Stop(string name) { if (states.TryGetValue(name, out AnimationState s)) s.playedFor = -1f; }
		public void Stop() { foreach (AnimationState s in states.Values) s.playedFor = -1f; }

		void ITick.Tick()
		{
			foreach (AnimationState s in states.Values.Where(s => s.playedFor >= 0))
			{
				s.playedFor += Time.deltaTime * Math.Abs(s.speed);
				if (s.playedFor >= s.length) s.playedFor = -1f;
			}
		}
	}

	public sealed class Camera : Behaviour
	{
		public static Camera main => Engine.FindObjects(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public float farClipPlane { get; set; } = 1000f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float fieldOfView { get; set; } = 60f;
		public float depth { get; set; }

		/// <summary>A ray from the camera through a point of a 1280×720 screen.</summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			float x = (pos.x / 1280f * 2f - 1f) * tan * (1280f / 720f), y = (pos.y / 720f * 2f - 1f) * tan;
			return new Ray(transform.position, transform.TransformDirection(new Vector3(x, y, 1f)));
		}
	}

	public sealed class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }
	}

	public sealed class Light : Behaviour { }

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool mute { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
		public void UnPause() => isPlaying = clip != null;
		/// <summary>
		/// PlayOneShot has an empty body and leaves isPlaying as it was, whereas Unity plays the
		/// clip.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
		/// <summary>
		/// material and sharedMaterial are one object in this stub; in Unity, reading material
		/// gives the renderer its own copy, so changes to it don't reach sharedMaterial.
		/// </summary>
		public Material sharedMaterial { get => material; set => material = value; }
	}

	public class MeshRenderer : Renderer { }

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		Texture2D() { }
	}

	public sealed class Sprite : Object { }
}

namespace UnityEngine.AI
{
	/// <summary>Walks its transform straight toward the destination at speed while enabled (no navigation mesh).</summary>
	public sealed class NavMeshAgent : Behaviour, ITick
	{
		bool hasPath;
		Vector3 dest;

		public float speed { get; set; } = 3.5f;
		public float stoppingDistance { get; set; }
		public bool isStopped { get; set; }
		/// <summary>
		/// Always false: the path is ready at once, unlike Unity, where it can stay pending for
		/// some frames after SetDestination.
		/// </summary>
		public bool pathPending => false;
		public bool hasPathToDestination => hasPath;
		public Vector3 velocity { get; private set; }
		public Vector3 destination { get => dest; set => SetDestination(value); }
		public float remainingDistance => hasPath ? Vector3.Distance(transform.position, dest) : 0f;

		public bool SetDestination(Vector3 target)
		{
			dest = target;
			hasPath = true;
			return true;
		}

		public void ResetPath() => hasPath = false;

		void ITick.Tick()
		{
			velocity = Vector3.zero;
			if (!hasPath || isStopped) return;
			Vector3 pos = transform.position;
			if (Vector3.Distance(pos, dest) <= stoppingDistance) return;
			Vector3 next = Vector3.MoveTowards(pos, dest, speed * Time.deltaTime);
			Vector3 flat = new Vector3(next.x - pos.x, 0, next.z - pos.z);
			if (flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(flat);
			if (Time.deltaTime > 0) velocity = (next - pos) / Time.deltaTime;
			transform.position = next;
		}
	}
}
