// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): a plain replacement that lets the game's scripts run, not the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name = "";

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		/// <summary>
		/// A destroyed object's members, such as name, still work in this stub. Unity throws
		/// MissingReferenceException when they are accessed after Destroy.
		/// </summary>
		public string name { get => GetName(); set => SetName(value); }
		internal virtual string GetName() => _name;
		internal virtual void SetName(string value) { _name = value ?? ""; }

		public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null) && !exists.destroyed;

		public static bool operator ==(Object x, Object y)
		{
			bool a = x, b = y;
			if (!a || !b) return a == b;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) => !(x == y);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) { if (obj) Engine.ScheduleDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (obj) Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.transform.root.gameObject.persistent = true;
		}

		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone(original, position, rotation);

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static Object FindObjectOfType(Type type) => Engine.FindObjects(type).FirstOrDefault();
		public static T[] FindObjectsOfType<T>() where T : Object => Engine.FindObjects(typeof(T)).Cast<T>().ToArray();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeField = true;
		internal bool isAsset;
		internal bool persistent;
		string _tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			bool rect = types.Contains(typeof(RectTransform));
			Attach(rect ? new RectTransform() : new Transform());
			Engine.RegisterObject(this);
			foreach (Type t in types)
				if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
		}

		public string tag { get => _tag; set => _tag = value ?? "Untagged"; }
		public int layer { get; set; }
		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => activeField;
		public bool activeInHierarchy => activeField && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool CompareTag(string tag) => _tag == tag;

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public void SetActive(bool value)
		{
			if (activeField == value) return;
			activeField = value;
			Engine.SyncTree(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			if (type == typeof(RectTransform) && !(transform is RectTransform))
			{
				var rt = new RectTransform();
				rt.go = this;
				transform.CopyTo(rt);
				components[0] = rt;
				return rt;
			}
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (req.m_Type0 != null && GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public T[] GetComponents<T>() => components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray();
		public T GetComponentInChildren<T>() => transform.GetComponentInChildren<T>();
		public T GetComponentInParent<T>() => transform.GetComponentInParent<T>();
		public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => transform.GetComponentsInChildren<T>(includeInactive);

		public static GameObject Find(string name) => Engine.Find(name);
		/// <summary>
		/// A tag that is not defined just matches nothing here and gives null, unlike Unity, which
		/// throws when the tag is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.LiveObjects().FirstOrDefault(g => g.activeInHierarchy && g.CompareTag(tag));
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.LiveObjects().Where(g => g.activeInHierarchy && g.CompareTag(tag)).ToArray();
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		internal override string GetName() => go != null ? go.name : "";
		internal override void SetName(string value) { if (go != null) go.name = value; }
		public bool CompareTag(string tag) => go.CompareTag(tag);
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>() => go.transform.GetComponentsInChildren<T>().FirstOrDefault();
		public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		/// <summary>
		/// This walk also returns components on inactive GameObjects. Unity's GetComponentInParent
		/// without an includeInactive argument skips them.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default;
		}
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			void Walk(Transform t)
			{
				if (!includeInactive && !t.gameObject.activeInHierarchy) return;
				list.AddRange(t.gameObject.GetComponents<T>());
				foreach (Transform c in t.children.ToArray()) Walk(c);
			}
			Walk(transform);
			return list.ToArray();
		}

		// Called on a copy made by Instantiate, before references are remapped.
		internal virtual void OnCloned() { }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentField;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; } = Vector3.zero;
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		internal void CopyTo(Transform t)
		{
			t.parentField = parentField; t.children = children;
			t.localPosition = localPosition; t.localRotation = localRotation; t.localScale = localScale;
			if (parentField != null) parentField.children[parentField.children.IndexOf(this)] = t;
			foreach (Transform c in children) c.parentField = t;
		}

		public Transform parent { get => parentField; set => SetParent(value, true); }
		public Transform root { get { Transform t = this; while (t.parentField != null) t = t.parentField; return t; } }
		public int childCount => children.Count;
		/// <summary>
		/// Throws IndexOutOfRangeException with this message, whereas Unity throws UnityException
		/// for an index out of range.
		/// </summary>
		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count) throw new IndexOutOfRangeException("Transform child out of bounds");
			return children[index];
		}

		public void SetParent(Transform p) => SetParent(p, true);

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			parentField?.children.Remove(this);
			parentField = p;
			p?.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; }
			if (p != null) gameObject.isAsset = p.gameObject.isAsset;
			Engine.SyncTree(gameObject);
		}

		public Vector3 lossyScale => parentField == null ? localScale : Vector3.Scale(parentField.lossyScale, localScale);

		public Vector3 position
		{
			get => parentField == null ? localPosition : parentField.TransformPoint(localPosition);
			set => localPosition = parentField == null ? value : parentField.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parentField == null ? localRotation : parentField.rotation * localRotation;
			set => localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x != 0 ? l.x / s.x : 0, s.y != 0 ? l.y / s.y : 0, s.z != 0 ? l.z / s.z : 0);
		}
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d);
		}

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public sealed class RectTransform : Transform { }

	public class Behaviour : Component
	{
		internal bool enabledField = true;
		internal bool awoken;
		internal bool isOn;

		public bool enabled
		{
			get => enabledField;
			set { if (enabledField == value) return; enabledField = value; Engine.Sync(this); }
		}

		public bool isActiveAndEnabled => isOn;

		internal virtual void Message(string name, params object[] args) { }
		internal virtual void Stopped() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Engine.Invocation> invokes = new List<Engine.Invocation>();
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		internal override void OnCloned()
		{
			typeof(MonoBehaviour).GetField(nameof(invokes), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, new List<Engine.Invocation>());
			typeof(MonoBehaviour).GetField(nameof(coroutines), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, new List<Coroutine>());
			started = false;
		}

		public static void print(object message) => Debug.Log(message);

		internal override void Message(string name, params object[] args)
		{
			MethodInfo m = Engine.FindMethod(GetType(), name);
			if (m == null) return;
			object[] pass = m.GetParameters().Length == 0 ? null : args;
			object result = Engine.Call(this, m, pass);
			if (result is IEnumerator e) StartCoroutine(e);
		}

		internal override void Stopped() => coroutines.Clear();

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null || m.GetParameters().Length != 0)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			invokes.Add(new Engine.Invocation { method = m, name = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.name == methodName);
		public void CancelInvoke() => invokes.Clear();
		public bool IsInvoking(string methodName) => invokes.Any(i => i.name == methodName);

		public Coroutine StartCoroutine(IEnumerator routine) => StartCoroutine(routine, null);

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType) || m.GetParameters().Length != 0)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine((IEnumerator)Engine.Call(this, m, null), methodName);
		}

		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine(this, routine, methodName);
			coroutines.Add(co);
			co.Step();
			return co;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines.Where(c => c.methodName == methodName).ToList()) c.Stop();
		}

		public void StopCoroutine(Coroutine routine) => routine?.Stop();
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines.ToList()) c.Stop(); }
	}
}
