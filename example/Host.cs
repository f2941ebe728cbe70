using System;
using System.Linq;
using UnityEngine;

namespace Example
{
	/// <summary>Does Unity's part for the game: registers a builder for each scene and lays out the objects that
	/// the scripts find by name or tag. Scene art, layout and Inspector data that the code only points at are
	/// blank placeholders.</summary>
	public static class Host
	{
		public static void RegisterScenes()
		{
			Engine.RegisterScene(0, "Splash", SplashScene.Build);
			Engine.RegisterScene(1, "Menu Scene", MenuScene.Build);
			Engine.RegisterScene(2, "MyLevels", LevelsScene.Build);
		}

		/// <summary>A new active GameObject, under parent when one is given.</summary>
		public static GameObject Obj(string name, Transform parent = null, bool active = true, string tag = null)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			if (tag != null) go.tag = tag;
			go.SetActive(active);
			return go;
		}

		/// <summary>A new GameObject holding a component of type T (a UI element, a camera, a script).</summary>
		public static T Obj<T>(string name, Transform parent = null, bool active = true, string tag = null) where T : Component
			=> Obj(name, parent, active, tag).AddComponent<T>();

		/// <summary>Fills what the scripts on go still lack with placeholders (arrays get length blanks).</summary>
		public static void Fill(GameObject go, int length = 6)
		{
			foreach (Component c in go.GetComponents<MonoBehaviour>()) Engine.FillPlaceholders(c, length);
		}

		/// <summary>Finds a live object by name, active or not (the host can tap buttons on any panel).</summary>
		public static GameObject Named(string name)
			=> Engine.Objects().FirstOrDefault(g => g.activeInHierarchy && g.name == name) ?? Engine.Objects().FirstOrDefault(g => g.name == name);

		/// <summary>What a button does: calls the public handler method of a script on the named object, with
		/// the arguments parsed to the handler's parameter types. Returns false when there is no such handler.</summary>
		public static bool Tap(string objectName, string method, params string[] args)
		{
			GameObject go = Named(objectName);
			if (go == null) { Console.WriteLine("no object named " + objectName); return false; }
			foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
			{
				var info = m.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				if (info == null) continue;
				object[] values = info.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
				Engine.Call(m, info, values);
				return true;
			}
			Console.WriteLine("no handler " + method + " on " + objectName);
			return false;
		}
	}
}
