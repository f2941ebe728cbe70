using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Example
{
	/// <summary>Starts the game at scene 0 and takes one command a line on standard input:
	///   tap OBJECT HANDLER [ARG...]   calls a public handler of a script on the named object (a button press);
	///                                 a name with spaces goes in quotes: tap "Canvas Of Panels" next
	///   tap BUTTON                    presses a wired button when it is shown and interactable: tap "Level 2"
	///   slide OBJECT VALUE            moves the slider on the named object (e.g. the zoom slider) when it is
	///                                 shown and interactable
	///   key KEYCODE                   presses a key (e.g. key Escape) for one frame
	///   cf2 BUTTON | cf2key KEYCODE   presses a ControlFreak2 touch button (e.g. cf2 Fire1) or key for one frame;
	///                                 a button counts only while its on-screen control is shown
	///   look DX DY                    drags the look pad: turns the view DX degrees right and DY degrees up
	///   focus on|off                  the app regains or loses the screen (OnApplicationFocus)
	///   wait SECONDS                  runs frames of 1/60 s for that long
	///   prefs                         prints the saved preferences
	///   quit                          saves the preferences and ends
	/// Prints each scene load, Debug.Log/print output, opened URLs, analytics events, and after each command the
	/// objects that were shown or hidden.</summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			Engine.Output = Console.WriteLine;
			PlayerPrefs.FilePath = args.Length > 0 ? args[0] : "playerprefs.txt";
			PlayerPrefs.Load();
			Host.RegisterScenes();
			Engine.LoadScene(0);
			Engine.Step();
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				// Words are split on spaces; a name with spaces is written in quotes ("Weltarex Script").
				string[] w = System.Text.RegularExpressions.Regex.Matches(line, "\"([^\"]*)\"|(\\S+)")
					.Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
				if (w.Length == 0 || w[0].StartsWith("#")) continue;
				HashSet<GameObject> before = Shown();
				switch (w[0])
				{
					case "tap" when w.Length >= 2: Host.Tap(w[1], w.Length > 2 ? w[2] : null, w.Skip(3).ToArray()); Engine.Step(); break;
					case "slide" when w.Length == 3: Host.Slide(w[1], float.Parse(w[2], System.Globalization.CultureInfo.InvariantCulture)); Engine.Step(); break;
					case "key" when w.Length == 2: Input.PressKey(Enum.Parse<KeyCode>(w[1])); Engine.Run(2f / 60f); break;
					case "cf2" when w.Length == 2: ControlFreak2.CF2Input.PressButton(w[1]); Engine.Step(); break;
					case "look" when w.Length == 3: Host.Named("Look Pad").GetComponent<ControlFreak2.TouchTrackPad>().Drag(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(w[2], System.Globalization.CultureInfo.InvariantCulture)); Engine.Step(); break;
					case "cf2key" when w.Length == 2: ControlFreak2.CF2Input.PressKey(Enum.Parse<KeyCode>(w[1])); Engine.Step(); break;
					case "focus" when w.Length == 2: Engine.ApplicationFocus(w[1] == "on"); Engine.Step(); break;
					case "wait" when w.Length == 2: Engine.Run(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); break;
					case "prefs": foreach (string p in PlayerPrefs.Lines()) Console.WriteLine("  " + p); break;
					case "quit": Engine.QuitRequested = true; break;
					default: Console.WriteLine("unknown command: " + line); break;
				}
				HashSet<GameObject> after = Shown();
				string shown = string.Join(", ", after.Except(before).Select(g => g.name).Distinct().Take(20));
				string hidden = string.Join(", ", before.Except(after).Where(g => g).Select(g => g.name).Distinct().Take(20));
				if (shown.Length > 0) Console.WriteLine("  shown: " + shown);
				if (hidden.Length > 0) Console.WriteLine("  hidden: " + hidden);
			}
			PlayerPrefs.Save();
			return 0;
		}

		static HashSet<GameObject> Shown() => new HashSet<GameObject>(Engine.Objects().Where(g => g.activeInHierarchy));
	}
}
