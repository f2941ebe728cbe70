/*
 * Drives the splash and main-menu scenes through the Game base helpers: Load opens a scene by
 * index, Engine.Run and Engine.Step advance time, Tap calls a menu handler, and Shown, Logged and
 * Named inspect the result. PlayerPrefs carry state between loads within a test, so keys set
 * before Load choose the splash's route.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 1 and 2: the splash routes the player, and the main menu moves between its panels.</summary>
	public class StartTests : Game
	{
		[Fact]
		public void Splash_sends_a_new_user_to_the_first_mission_and_a_returning_one_to_the_menu()
		{
			Load(0);
			Engine.Run(3f);
			// With Tutorial_lvl1 unset, the first run expects the default music setting, the first
			// mission scene and user still 0.
			Assert.Equal(1f, PlayerPrefs.GetFloat("music"));
			Assert.Equal(0, PlayerPrefs.GetInt("level_num1"));
			Assert.Equal("MyLevels", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
			Assert.Equal(0, PlayerPrefs.GetInt("user"));

			// Marking the tutorial done makes the second load take the returning-user path.
			PlayerPrefs.SetInt("Tutorial_lvl1", 1);
			Load(0);
			Engine.Run(3f);
			Assert.Equal(1, PlayerPrefs.GetInt("user"));
			Assert.Equal("Menu Scene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void Older_splashes_load_the_menu_by_name_and_by_index()
		{
			PlayerPrefs.SetInt("Tutorial_lvl1", 1);
			Engine.Build(() => new GameObject("splash").AddComponent<SplashScript>());
			// Each run length must cover that splash's wait before it loads the menu.
			Engine.Run(2.1f);
			Assert.Equal(1, Application.loadedLevel);
			Engine.Build(() => new GameObject("initial").AddComponent<initial_scene>());
			Engine.Run(0.6f);
			Assert.True(Logged("loaded 1 \"Menu Scene\""));
		}

		[Fact]
		public void Main_menu_goes_to_gun_selection_and_back_and_saves_settings()
		{
			PlayerPrefs.SetInt("user", 1);
			PlayerPrefs.SetInt("Tutorial_lvl1", 1);
			Load(1);
			Assert.True(Shown("MainPanel"));
			Tap("MainMenu", "Play");
			Assert.False(Shown("MainPanel"));
			Assert.True(Shown("GunSelection"));
			Assert.Equal("GunSelection", MainMenu.instance.BackString);
			// The key is only handled on the next frame, so a step comes before checking panels.
			Input.PressKey(KeyCode.Escape);
			Engine.Step();
			Assert.True(Shown("MainPanel"));
			Assert.False(Shown("GunSelection"));

			Tap("MainMenu", "OpenSettings");
			Assert.True(Shown("SettingPanel"));
			Tap("MainMenu", "music", "0");
			Assert.Equal(0f, PlayerPrefs.GetFloat("music"));
			Assert.Equal(0f, Named("MusicOfMenu").GetComponent<AudioSource>().volume);
			Assert.True(Shown("music_on_btn"));
			// The slider value must be set before the tap, because the handler reads it.
			MainMenu.instance.SoundSlider.value = 0.25f;
			Tap("MainMenu", "sound_vol");
			Assert.Equal(0.25f, AudioListener.volume);
			Assert.Equal(0.25f, PlayerPrefs.GetFloat("sound"));
			Tap("MainMenu", "CloseSettings");
			Assert.False(Shown("SettingPanel"));

			Tap("MainMenu", "OpenShop");
			Assert.True(Shown("ShopPanel"));
			Tap("MainMenu", "Back");
			Assert.False(Shown("ShopPanel"));
			Tap("MainMenu", "privacy_policy");
			Assert.True(Logged("OpenURL: http://www.studio.example/home/privacypolicy"));
			Tap("MainMenu", "YesQuit");
			Assert.True(Engine.QuitRequested);
		}

		[Fact]
		public void Escape_held_on_level_selection_goes_back_one_panel_while_held()
		{
			MenuJobsTests.Menu();
			Tap("MainMenu", "Play");
			Tap("GunSelection", "select_gun");
			// Holding Escape for thirty frames must stop at GunSelection rather than falling
			// through to QuitPanel.
			for (int frame = 0; frame < 30; frame++)
			{
				Input.PressKey(KeyCode.Escape);
				Engine.Step();
			}
			Assert.True(Shown("GunSelection"));
			Assert.False(Shown("QuitPanel"));
		}
	}
}
