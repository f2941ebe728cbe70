/*
 * Builds scene 0: a canvas holding a NewSplashScript, which gets a background panel and a loading
 * panel, with the loading bar image and percentage text inside the loading panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>Scene 0: the splash screen (NewSplashScript).</summary>
	public static class SplashScene
	{
		public static void Build()
		{
			GameObject canvas = Host.Obj("Canvas");
			canvas.AddComponent<Canvas>();
			var splash = Host.Obj<NewSplashScript>("Splash", canvas.transform);
			// Both panels are created inactive, so the bar and text under the loading panel stay
			// hidden until it is activated.
			splash.bg_panel = Host.Obj("bg_panel", canvas.transform, false);
			splash.loading_panel = Host.Obj("loading_panel", canvas.transform, false);
			splash._loading_bar = Host.Obj<Image>("loading_bar", splash.loading_panel.transform);
			splash._loading_percentage = Host.Obj<Text>("loading_percentage", splash.loading_panel.transform);
		}
	}
}
