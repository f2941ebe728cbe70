// Stand-in for the Unity engine's player loop, scenes, time, input, logging and saved preferences: a plain
// replacement that lets the game's scripts run on a console host, not the Unity engine. The class Engine is the
// stand-in's own API (Unity has none such): the host and the tests register scenes and step frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal interface ITick { void Tick(); }

	public static class Engine
	{
		internal class Invocation { public MethodInfo method; public string name; public float due; public float rate; }
		class SceneEntry { public int index; public string name; public Action build; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<ITick> ticking = new List<ITick>();
		static readonly List<SceneEntry> scenes = new List<SceneEntry>();
		static readonly List<(Object obj, float due)> doomed = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static SceneEntry pendingScene;
		static AsyncOperation pendingOp;
		static bool pendingInFrame, inFrame;
		internal static int building;
		internal static int activeIndex = -1;
		internal static string activeName = "";

		/// <summary>Every line logged (Debug.Log, print, errors, opened URLs, analytics, scene loads).</summary>
		public static readonly List<string> Logged = new List<string>();
		/// <summary>Where logged lines are printed as they come (the host sets Console.WriteLine).</summary>
		public static Action<string> Output;
		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested { get; set; }

		internal static void Log(string line)
		{
			Logged.Add(line);
			Output?.Invoke(line);
		}

		public static void RegisterScene(int index, string name, Action build)
		{
			scenes.RemoveAll(s => s.index == index);
			scenes.Add(new SceneEntry { index = index, name = name, build = build });
		}

		public static void LoadScene(int index) => RequestLoad(scenes.FirstOrDefault(s => s.index == index), "index " + index, null);
		public static void LoadScene(string name) => RequestLoad(scenes.FirstOrDefault(s => s.name == name), "'" + name + "'", null);

		internal static AsyncOperation LoadSceneAsync(int index) => LoadAsync(scenes.FirstOrDefault(s => s.index == index), "index " + index);
		internal static AsyncOperation LoadSceneAsync(string name) => LoadAsync(scenes.FirstOrDefault(s => s.name == name), "'" + name + "'");

		static AsyncOperation LoadAsync(SceneEntry entry, string what)
		{
			var op = new AsyncOperation();
			RequestLoad(entry, what, op);
			return op;
		}

		static void RequestLoad(SceneEntry entry, string what, AsyncOperation op)
		{
			if (entry == null)
			{
				Debug.LogError("Scene " + what + " couldn't be loaded because it has not been added to the build settings (not yet registered by the host)");
				return;
			}
			pendingScene = entry;
			pendingInFrame = inFrame;
			pendingOp = op;
		}

		/// <summary>Runs build with the semantics of a scene load: Awake and OnEnable wait until it returns.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally
			{
				building--;
				if (building == 0) foreach (GameObject g in LiveObjects().Where(g => g.transform.parent == null).ToList()) SyncTree(g);
			}
		}

		/// <summary>Marks go and its children as an asset (a prefab): out of the scene, copied live by Instantiate.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			void Mark(Transform t) { t.gameObject.isAsset = true; foreach (Transform c in t.children) Mark(c); }
			Mark(go.transform);
			return go;
		}

		/// <summary>Fills the still-null serialized references of c with blank placeholders named after the field.</summary>
		public static void FillPlaceholders(Component c, int arrayLength = 0)
		{
			Build(() =>
			{
				for (Type t = c.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
						if (f.GetValue(c) is object v && !(v is Object o && !o)) continue;
						if (f.FieldType.IsArray)
						{
							Type e = f.FieldType.GetElementType();
							var arr = Array.CreateInstance(e, arrayLength);
							for (int i = 0; i < arrayLength; i++)
								arr.SetValue(e == typeof(string) ? "" : typeof(Object).IsAssignableFrom(e) ? Blank(e, f.Name + i) : null, i);
							f.SetValue(c, arr);
						}
						else if (typeof(Object).IsAssignableFrom(f.FieldType))
							f.SetValue(c, Blank(f.FieldType, f.Name));
					}
			});
		}

		static Object Blank(Type type, string name)
		{
			if (type == typeof(GameObject)) { var g = new GameObject(name); g.SetActive(false); return g; }
			if (typeof(Transform).IsAssignableFrom(type)) return new GameObject(name).transform;
			if (typeof(Component).IsAssignableFrom(type)) return type.IsAbstract ? null : new GameObject(name).AddComponent(type);
			if (type.IsAbstract) return null;
			var o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}

		/// <summary>Destroys everything, clears the saved preferences in memory, time, input and the log; the
		/// registered scenes stay. Static fields of the given assemblies go back to their initial values.</summary>
		public static void Reset(params Assembly[] resetStatics)
		{
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); ticking.Clear(); doomed.Clear();
			pendingScene = null; pendingOp = null; building = 0; inFrame = false;
			activeIndex = -1; activeName = "";
			QuitRequested = false;
			Logged.Clear();
			PlayerPrefs.DeleteAll();
			Time.Reset();
			Input.Reset();
			Physics.Reset();
			Random.InitState(0);
			AudioListener.volume = 1f;
			RenderSettings.fog = false;
			foreach (Assembly a in resetStatics)
				foreach (Type t in a.GetTypes().Where(t => !t.ContainsGenericParameters && !t.Name.Contains("<") && !(t.Namespace ?? "").StartsWith("UnityEngine")))
				{
					FieldInfo[] statics = t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
					foreach (FieldInfo f in statics)
						if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
					// Compiled code may hold on to readonly statics, so only types without them run their initializer again.
					if (!statics.Any(f => f.IsInitOnly)) t.TypeInitializer?.Invoke(null, null);
				}
		}

		/// <summary>One frame of the player loop: Start, FixedUpdate and physics, Update, invokes, coroutines,
		/// LateUpdate, the animators' pass, then destruction and scene loads.</summary>
		public static void Step(float dt = 1f / 60f)
		{
			// A load asked for between frames (by the host or a test) is done before the frame starts.
			if (pendingScene != null && !pendingInFrame) DoLoad();
			inFrame = true;
			Time.Advance(dt);
			Input.BeginFrame();
			StartPending();
			Each("FixedUpdate");
			Physics.Step();
			Each("Update");
			foreach (ITick t in ticking.ToList()) if (t is Behaviour b ? b.isOn : ((Component)t).gameObject.activeInHierarchy && !((Component)t).destroyed) t.Tick();
			foreach (MonoBehaviour m in behaviours.ToList())
				foreach (Invocation inv in m.invokes.ToList())
				{
					if (m.destroyed || inv.due > Time.time + 1e-4f || !m.invokes.Contains(inv)) continue;
					if (inv.rate <= 0) m.invokes.Remove(inv); else inv.due += inv.rate;
					Call(m, inv.method, null);
				}
			foreach (MonoBehaviour m in behaviours.ToList())
				foreach (Coroutine co in m.coroutines.ToList())
					if (!m.destroyed && co.Ready()) co.Step();
			Each("LateUpdate");
			foreach (Animator a in FindObjects(typeof(Animator)).ToList()) if (a.isOn) a.Pass();
			foreach (var d in doomed.ToList()) if (d.due <= Time.time) { doomed.Remove(d); DestroyNow(d.obj); }
			if (pendingScene != null) DoLoad();
			Time.EndFrame();
			inFrame = false;
		}

		/// <summary>Steps frames of dt for the given unscaled time.</summary>
		public static void Run(float seconds, float dt = 1f / 60f)
		{
			int frames = (int)Math.Ceiling(seconds / dt - 1e-4);
			for (int i = 0; i < frames; i++) Step(dt);
		}

		static void StartPending()
		{
			foreach (MonoBehaviour m in Running()) if (!m.started) { m.started = true; m.Message("Start"); }
		}

		static IEnumerable<MonoBehaviour> Running() => behaviours.ToList().Where(m => m.isOn && !m.destroyed);

		static void Each(string message)
		{
			foreach (MonoBehaviour m in Running()) if (m.started && m.isOn) m.Message(message);
		}

		/// <summary>Sends a message with arguments to every running script on go (OnTriggerEnter and the like).</summary>
		internal static void Send(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToList())
				if (c is MonoBehaviour m && m.isOn && !m.destroyed) m.Message(message, arg);
		}

		/// <summary>Sends OnApplicationFocus(focus) to every running script, as a device does when the app leaves
		/// or regains the screen.</summary>
		public static void ApplicationFocus(bool focus)
		{
			foreach (MonoBehaviour m in Running()) m.Message("OnApplicationFocus", focus);
		}

		static void DoLoad()
		{
			SceneEntry entry = pendingScene;
			AsyncOperation op = pendingOp;
			pendingScene = null; pendingOp = null;
			foreach (GameObject g in LiveObjects().Where(g => g.transform.parent == null && !g.persistent).ToList()) DestroyNow(g);
			doomed.RemoveAll(d => !d.obj);
			activeIndex = entry.index;
			activeName = entry.name;
			Log("[scene] loaded " + entry.index + " \"" + entry.name + "\"");
			Build(entry.build);
			op?.Complete();
			// The new scene's scripts start now, as they would before the next frame's first Update.
			StartPending();
		}

		internal static void RegisterObject(GameObject g) => objects.Add(g);

		internal static IEnumerable<GameObject> LiveObjects() => objects.Where(g => !g.destroyed && !g.isAsset);

		/// <summary>Every GameObject of the scene (and those kept across loads), active or not.</summary>
		public static IEnumerable<GameObject> Objects() => LiveObjects().ToList();

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour m) behaviours.Add(m);
			if (c is ITick t) ticking.Add(t);
			if (c is Behaviour b) Sync(b);
		}

		internal static void Sync(Behaviour b)
		{
			if (building > 0 || b.destroyed || b.go.isAsset || b.go.destroyed) return;
			if (b.go.activeInHierarchy && !b.awoken) { b.awoken = true; b.Message("Awake"); }
			if (b.destroyed) return;
			bool active = b.go.activeInHierarchy;
			bool on = active && b.enabledField;
			if (on != b.isOn) { b.isOn = on; b.Message(on ? "OnEnable" : "OnDisable"); }
			if (!active) b.Stopped();
		}

		internal static void SyncTree(GameObject g)
		{
			if (building > 0 || g.isAsset) return;
			foreach (Component c in g.components.ToList()) if (c is Behaviour b) Sync(b);
			foreach (Transform t in g.transform.children.ToList()) SyncTree(t.gameObject);
		}

		internal static void ScheduleDestroy(Object obj, float t) => doomed.Add((obj, Time.time + t));

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject g)
			{
				foreach (Transform t in g.transform.children.ToList()) DestroyNow(t.gameObject);
				foreach (Component c in g.components.ToList()) if (!(c is Transform)) DestroyNow(c);
				g.transform.parentField?.children.Remove(g.transform);
				g.transform.destroyed = true;
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not allowed.");
			else if (obj is Component c)
			{
				if (c is Behaviour b)
				{
					if (b.isOn) { b.isOn = false; b.Message("OnDisable"); }
					if (b.awoken) b.Message("OnDestroy");
					b.Stopped();
				}
				c.destroyed = true;
				c.go.components.Remove(c);
				if (c is MonoBehaviour m) { m.invokes.Clear(); behaviours.Remove(m); }
				if (c is ITick t) ticking.Remove(t);
			}
			else obj.destroyed = true;
		}

		internal static IEnumerable<Object> FindObjects(Type type)
		{
			var active = LiveObjects().Where(g => g.activeInHierarchy);
			if (type == typeof(GameObject) || type == typeof(Object)) return active;
			return active.SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		internal static GameObject Find(string name)
		{
			if (!name.Contains("/")) return LiveObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject g in LiveObjects().Where(g => g.activeInHierarchy && g.name == parts[parts.Length - 1]))
			{
				Transform t = g.transform;
				int i = parts.Length - 2;
				while (i >= 0 && t.parent != null && t.parent.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && (!fromRoot || t.parent == null)) return g;
			}
			return null;
		}

		internal static object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) { Object copy = original.ShallowCopy(); copy.name = original.name + "(Clone)"; return copy; }
			var map = new Dictionary<Object, Object>();
			GameObject root = null;
			Build(() =>
			{
				root = CloneTree(src, map);
				root.name = src.name + "(Clone)";
				root.transform.localScale = src.transform.lossyScale;
				root.transform.position = position ?? src.transform.position;
				root.transform.rotation = rotation ?? src.transform.rotation;
				foreach (Object c in map.Values) if (c is Component comp && !(comp is Transform)) Remap(comp, map, 0);
				foreach (Object c in map.Values) if (c is Component comp && !(comp is Transform)) Added(comp);
			});
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var dst = src.transform is RectTransform ? new GameObject(src.name, typeof(RectTransform)) : new GameObject(src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.activeField = src.activeField;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			map[src] = dst;
			map[src.transform] = dst.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)c.ShallowCopy();
				copy.go = dst;
				copy.destroyed = false;
				if (copy is Behaviour b) { b.awoken = false; b.isOn = false; }
				copy.OnCloned();
				dst.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children)
			{
				GameObject cc = CloneTree(child.gameObject, map);
				cc.transform.parentField = dst.transform;
				dst.transform.children.Add(cc.transform);
			}
			return dst;
		}

		static void Remap(object target, Dictionary<Object, Object> map, int depth)
		{
			for (Type t = target.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(target, RemapValue(f.GetValue(target), map, depth));
		}

		static object RemapValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is Array a)
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(RemapValue(copy.GetValue(i), map, depth), i);
				return copy;
			}
			if (v is IList list && v.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) copy.Add(RemapValue(e, map, depth));
				return copy;
			}
			if (v != null && depth < 4 && v.GetType().IsClass && v.GetType().IsSerializable && v.GetType().Assembly != typeof(Engine).Assembly
				&& !(v.GetType().Namespace ?? "").StartsWith("System") && !(v is Delegate))
			{
				object copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
				Remap(copy, map, depth + 1);
				return copy;
			}
			return v;
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && !m.IsGenericMethodDefinition).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
				if (found != null) break;
			}
			methods[(type, name)] = found;
			return found;
		}

		/// <summary>Calls a script's method as the engine does: an exception is logged and the frame goes on.</summary>
		public static object Call(object target, MethodInfo method, object[] args)
		{
			try { return method.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
			catch (ArgumentException e) { LogException(e); return null; }
		}

		internal static void LogException(Exception e)
		{
			string[] frames = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).ToArray();
			string at = frames.FirstOrDefault(l => !l.StartsWith("at UnityEngine.") && !l.StartsWith("at System.")) ?? frames.FirstOrDefault() ?? "";
			Log("Exception: " + e.GetType().Name + ": " + e.Message + " " + at);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float realtimeSinceStartup => unscaledTime;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static int frameCount { get; private set; }

		// As in Unity, time is the time at the start of the frame: the first frame runs at 0.
		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
		}

		internal static void EndFrame()
		{
			time += deltaTime;
			unscaledTime += unscaledDeltaTime;
		}

		internal static void Reset()
		{
			deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
			timeScale = 1f;
			frameCount = 0;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; private set; }
		public float progress { get; private set; }
		public bool allowSceneActivation { get; set; } = true;
		internal void Complete() { isDone = true; progress = 1f; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly string methodName;
		internal bool done;
		object waiting;
		float resumeAt;
		int lastFrame = -1;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.methodName = methodName;
			stack.Push(routine);
		}

		internal void Step()
		{
			lastFrame = Time.frameCount;
			while (!done)
			{
				if (stack.Count == 0) { Stop(); return; }
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Engine.LogException(e); Stop(); return; }
				if (done) return;
				if (!more) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				waiting = y;
				if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
				return;
			}
		}

		internal bool Ready()
		{
			if (done || lastFrame == Time.frameCount) return false;
			switch (waiting)
			{
				case WaitForSeconds _: return Time.time >= resumeAt - 1e-4f;
				case Coroutine c: return c.done;
				case AsyncOperation op: return op.isDone;
				default: return true;
			}
		}

		internal void Stop()
		{
			done = true;
			owner.coroutines.Remove(this);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");
		public static void LogWarning(object message) => Engine.Log("Warning: " + message);
		public static void LogError(object message) => Engine.Log("Error: " + message);
		public static void LogException(Exception exception) => Engine.LogException(exception);
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public static class RenderSettings
	{
		public static bool fog { get; set; }
	}

	public static class Application
	{
		public static int loadedLevel => Engine.activeIndex;
		public static string loadedLevelName => Engine.activeName;
		public static void LoadLevel(int index) => Engine.LoadScene(index);
		public static void LoadLevel(string name) => Engine.LoadScene(name);
		public static void OpenURL(string url) => Engine.Log("OpenURL: " + url);
		public static void Quit()
		{
			Engine.Log("Application.Quit");
			Engine.QuitRequested = true;
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
	}

	public static class Input
	{
		static HashSet<KeyCode> next = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static List<Touch> nextTouches = new List<Touch>(), now = new List<Touch>();

		/// <summary>Stand-in API: the key goes down in the next frame and up in the one after; pressed again before
		/// each frame, it is held down.</summary>
		public static void PressKey(KeyCode key) => next.Add(key);
		/// <summary>Stand-in API: a touch seen in the next frame.</summary>
		public static void AddTouch(Touch touch) => nextTouches.Add(touch);

		internal static void BeginFrame()
		{
			up = down;
			down = next;
			next = new HashSet<KeyCode>();
			now = nextTouches;
			nextTouches = new List<Touch>();
		}

		internal static void Reset()
		{
			next.Clear(); down.Clear(); up.Clear(); nextTouches.Clear(); now.Clear();
		}

		public static bool GetKey(KeyCode key) => down.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key) && !up.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key) && !down.Contains(key);
		public static int touchCount => now.Count;
		public static Touch[] touches => now.ToArray();
		public static Touch GetTouch(int index) => now[index];
	}

	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		/// <summary>Stand-in API: the plain file that Save writes and Load reads.</summary>
		public static string FilePath = "playerprefs.txt";

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key) => GetFloat(key, 0f);
		public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value ?? "";
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteKey(string key) => values.Remove(key);
		public static void DeleteAll() => values.Clear();

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s) => System.Text.RegularExpressions.Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value);

		/// <summary>Stand-in API: one line per key, "type key value", tab separated, as Save writes them.</summary>
		public static IEnumerable<string> Lines() => values.Select(kv =>
			(kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + Escape(kv.Key) + "\t" +
			(kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : Escape(kv.Value.ToString())));

		public static void Save() => System.IO.File.WriteAllLines(FilePath, Lines());

		/// <summary>Stand-in API: reads back what Save wrote (nothing happens when there is no file).</summary>
		public static void Load()
		{
			if (!System.IO.File.Exists(FilePath)) return;
			foreach (string line in System.IO.File.ReadAllLines(FilePath))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[1]);
				if (p[0] == "int" && int.TryParse(p[2], out int i)) values[key] = i;
				else if (p[0] == "float" && float.TryParse(p[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f)) values[key] = f;
				else if (p[0] == "string") values[key] = Unescape(p[2]);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public abstract class PropertyAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;
		public HeaderAttribute(string header) { this.header = header; }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : PropertyAttribute
	{
		public SpaceAttribute() { }
		public SpaceAttribute(float height) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeIndex, name = Engine.activeName };
		public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
		public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.LoadSceneAsync(sceneBuildIndex);
		public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadSceneAsync(sceneName);
	}
}
