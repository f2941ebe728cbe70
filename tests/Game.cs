using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Starts each test from a fresh engine, with the example's scenes registered and the game's
	/// static fields back at their first values, as a new start of the app.</summary>
	public abstract class Game
	{
		protected Game()
		{
			Engine.Reset(typeof(MainMenu).Assembly, typeof(ControlFreak2.CF2Input).Assembly);
			ControlFreak2.CF2Input.Reset();
			Example.Host.RegisterScenes();
		}

		/// <summary>Loads a scene of the example and runs its first frame.</summary>
		protected static void Load(int scene)
		{
			Engine.LoadScene(scene);
			Engine.Step();
			Engine.Step();
		}

		protected static GameObject Named(string name) => Example.Host.Named(name);
		protected static void Tap(string obj, string handler, params string[] args) { Assert.True(Example.Host.Tap(obj, handler, args)); Engine.Step(); }
		protected static bool Logged(string part) => Engine.Logged.Any(l => l.Contains(part));
		protected static bool Shown(string name) => Named(name) is GameObject g && g.activeInHierarchy;
	}
}
