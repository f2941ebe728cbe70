/*
 * Checks menu edge cases from the main menu reached through MenuJobsTests.Menu: Escape toggles the
 * quit and rate-us panels, Back asks before leaving the gun offer, the Equip button returns on the
 * owned scope tier, and Host.Tap refuses locked levels and purchase callbacks. Escape presses the
 * key and runs two frames so each press is handled before the next assertion.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The quit prompt, rate us, the level-selection gun offer, the Equip button, and taps that
	/// reach neither a locked level nor the store's grants.</summary>
	public class MenuGapsTests : Game
	{
		static void Escape()
		{
			Input.PressKey(KeyCode.Escape);
			Engine.Run(2f / 60f);
		}

		[Fact]
		public void Escape_on_the_main_menu_opens_the_quit_prompt_and_closes_it_again()
		{
			MenuJobsTests.Menu();
			Escape();
			Assert.True(Shown("QuitPanel"));
			// The first Escape only shows the prompt and does not ask the engine to quit.
			Assert.False(Engine.QuitRequested);
			Escape();
			Assert.False(Shown("QuitPanel"));
		}

		[Fact]
		public void Rate_us_opens_its_panel_and_Escape_closes_it()
		{
			MenuJobsTests.Menu();
			Tap("MainMenu", "RateUS");
			Assert.True(Shown("rate_us_panel"));
			Assert.True(MainMenu.instance.rate_us_flag);
			Escape();
			Assert.False(Shown("rate_us_panel") || MainMenu.instance.rate_us_flag);
		}

		[Fact]
		public void The_level_selection_gun_offer_opens_and_Back_asks_before_leaving_it()
		{
			PlayerPrefs.SetInt("level_complete", 10);
			MenuJobsTests.Menu();
			Tap("MainMenu", "Play");
			Tap("GunSelection", "select_gun");
			Tap("Level 6", null);
			Tap("MainMenu", "open_gunoffer_panel", "true");
			Assert.True(Shown("offer_gun2"));
			Tap("MainMenu", "Back");
			Assert.True(Shown("guns_inap_offer_panel_quit"));
			Tap("MainMenu", "open_gunoffer_panel", "false");
			Assert.False(Shown("guns_inap_offer_panel"));
			Tap("MainMenu", "Back");
			Assert.True(Shown("GunSelection"));
		}

		[Fact]
		public void Going_back_from_a_tier_not_owned_to_the_gun_s_own_part_shows_Equip_again()
		{
			MenuJobsTests.Menu();
			Tap("MainMenu", "Play");
			Tap("MainMenu", "UpgradeButtonWork");
			Tap("MainMenu", "ScopeOpen");
			Assert.False(Shown("EquipButton"));
			Tap("MainMenu", "Right");
			Tap("MainMenu", "Left");
			Assert.True(Shown("Scope 1.0"));
			Assert.True(Shown("EquipButton"));
		}

		[Fact]
		public void A_tap_presses_only_open_level_buttons_and_cannot_grant_a_purchase()
		{
			PlayerPrefs.SetInt("level_complete", 3);
			MenuJobsTests.Menu();
			Tap("MainMenu", "Play");
			Tap("GunSelection", "select_gun");
			// With three levels complete, level 8 and set_level_number 8 are both refused, while
			// level 2 stores 2. A tap on the purchase callback for gun7 leaves Gun7 at 0.
			Assert.False(Host.Tap("Level 8", null));
			Assert.False(Host.Tap("MainMenu", "set_level_number", "8"));
			Tap("Level 2", null);
			Assert.Equal(2, PlayerPrefs.GetInt("level_num"));
			Assert.False(Host.Tap("ads_manager", "InappSuccessArgs", "gun7"));
			Assert.Equal(0, PlayerPrefs.GetInt("Gun7"));
		}
	}
}
