using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

		/// <summary>Handlers that only a button's onClick (wired by OnClick) or the store's or the ad's answer reaches:
		/// a typed tap does not call them. _ads_manager.InappSuccessArgs grants a purchase; only InappPurchasing calls
		/// it. GetReward and the two GameStat handlers it calls pay a watched rewarded video.</summary>
		public static readonly HashSet<MethodInfo> Wired = new HashSet<MethodInfo>
		{
			typeof(_ads_manager).GetMethod(nameof(_ads_manager.InappSuccessArgs)),
			typeof(_ads_manager).GetMethod(nameof(_ads_manager.GetReward)),
			typeof(GameStat).GetMethod(nameof(GameStat.AddCoinsToReward_complete_panel)),
			typeof(GameStat).GetMethod(nameof(GameStat.skip_level_reward_return)),
		};

		/// <summary>Wires the button's onClick to a script's handler with its arguments, as the Inspector does.</summary>
		public static void OnClick(GameObject button, MonoBehaviour target, string handler, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(handler);
			Wired.Add(info);
			button.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => Engine.Call(target, info, args));
		}

		/// <summary>What a button does: with no handler, presses the Button on the named object (its onClick runs)
		/// when it is shown and interactable; else calls the public handler method of a script on the named object,
		/// with the arguments parsed to the handler's parameter types, unless it is Wired. Returns false when
		/// nothing ran.</summary>
		public static bool Tap(string objectName, string method, params string[] args)
		{
			GameObject go = Named(objectName);
			if (go == null) { Console.WriteLine("no object named " + objectName); return false; }
			if (method == null)
			{
				var button = go.GetComponent<UnityEngine.UI.Button>();
				if (Refused(go, button, "button")) return false;
				button.onClick.Invoke();
				return true;
			}
			foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
			{
				var info = m.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				if (info == null) continue;
				if (Wired.Contains(info)) { Console.WriteLine(method + " runs only from its button, the store or a watched video"); return false; }
				object[] values = info.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
				Engine.Call(m, info, values);
				return true;
			}
			Console.WriteLine("no handler " + method + " on " + objectName);
			return false;
		}

		/// <summary>Moves the slider on the named object when it is shown and interactable. Returns false when it
		/// did not move.</summary>
		public static bool Slide(string objectName, float value)
		{
			GameObject go = Named(objectName);
			if (go == null) { Console.WriteLine("no object named " + objectName); return false; }
			var slider = go.GetComponent<UnityEngine.UI.Slider>();
			if (Refused(go, slider, "slider")) return false;
			slider.value = value;
			return true;
		}

		/// <summary>Says why a control can't be touched (missing, not shown or locked), and whether it can't.</summary>
		static bool Refused(GameObject go, UnityEngine.UI.Selectable control, string kind)
		{
			string refused = control == null ? "no " + kind + " " + go.name : !go.activeInHierarchy ? go.name + " is not shown" : !control.interactable ? go.name + " is locked" : null;
			if (refused != null) Console.WriteLine(refused);
			return refused != null;
		}
	}
}
