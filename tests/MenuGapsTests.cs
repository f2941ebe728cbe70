using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Issue 9: taps that reach neither a locked level nor the store's grants.</summary>
	public class MenuGapsTests : Game
	{
		static void Menu(int levelComplete = 0)
		{
			PlayerPrefs.SetInt("Tutorial_lvl1", 1);
			PlayerPrefs.SetInt("user", 1);
			PlayerPrefs.SetInt("user_first_time", 1);
			PlayerPrefs.SetInt("level_complete", levelComplete);
			Load(1);
		}

		[Fact]
		public void A_tap_presses_only_open_level_buttons_and_cannot_grant_a_purchase()
		{
			Menu(3);
			Tap("MainMenu", "Play");
			Tap("GunSelection", "select_gun");
			Assert.False(Host.Tap("Level 8", null));
			Assert.False(Host.Tap("MainMenu", "set_level_number", "8"));
			Tap("Level 2", null);
			Assert.Equal(2, PlayerPrefs.GetInt("level_num"));
			Assert.False(Host.Tap("ads_manager", "InappSuccessArgs", "gun7"));
			Assert.Equal(0, PlayerPrefs.GetInt("Gun7"));
		}
	}
}
