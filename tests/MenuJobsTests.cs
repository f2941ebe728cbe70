/*
 * Drives the menu scene through scripted taps and checks the saved PlayerPrefs values, visible
 * objects and log lines that result, covering rewards, free coins, rating, in-app purchases, gun
 * and level selection, part upgrades and the gun offer popup. Each test seeds PlayerPrefs before
 * loading scene 1, because the menu reads those keys as it loads. Menu() sets the flags that skip
 * the tutorial and the welcome reward. Purchases are expected to fail as unpaid unless
 * Stores.Store.ApproveNextPurchaseForTest is called just before the tap, and that approval covers
 * one purchase only.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 3 to 9 in the menu scene: rewards, rating, purchases, gun selection, level selection,
	/// gun upgrades and the gun offer popup.</summary>
	public class MenuJobsTests : Game
	{
		/// <summary>The menu as a returning player sees it: tutorial and welcome reward done.</summary>
		internal static void Menu()
		{
			// All three flags must be set before Load; the first test leaves out
			// "user_first_time", and that is what makes the welcome RewardPanel appear.
			PlayerPrefs.SetInt("Tutorial_lvl1", 1);
			PlayerPrefs.SetInt("user", 1);
			PlayerPrefs.SetInt("user_first_time", 1);
			Load(1);
		}

		/// <summary>
		/// Reads the saved balance rather than any on-screen text, so it shows only what the code
		/// actually stored.
		/// </summary>
		static int Coins => PlayerPrefs.GetInt("coins");
		/// <summary>
		/// Looks up the component on "MainMenu" each time it is read, so it always refers to the
		/// scene from the latest Load.
		/// </summary>
		static UpgradationOfGuns Upgrades => Named("MainMenu").GetComponent<UpgradationOfGuns>();

		[Fact]
		public void A_new_menu_user_gets_the_2000_coin_welcome_reward_once()
		{
			// Without "user_first_time", the welcome reward panel shows on load.
			PlayerPrefs.SetInt("Tutorial_lvl1", 1);
			PlayerPrefs.SetInt("user", 1);
			Load(1);
			Assert.True(Shown("RewardPanel"));
			Tap("MainMenu", "AddCoinsToReward");
			Tap("MainMenu", "RewardPanelClose");
			// Lets 4 seconds pass so the close step finishes before the balance and the panel are
			// checked.
			Engine.Run(4f);
			Assert.Equal(2000, Coins);
			Assert.Equal("2000", MainMenu.instance.reward_TopBarScore.text);
			Assert.False(Shown("RewardPanel"));
			// Reloading shows the reward is one-off: once claimed, the panel stays hidden.
			Load(1);
			Assert.False(Shown("RewardPanel"));
		}

		[Fact]
		public void Free_coins_pay_once_after_more_than_5_s_away_and_a_rewarded_video_pays_1000()
		{
			Menu();
			Tap("MainMenu", "free_coins_fun");
			// The loop runs twice, with away = 3 and then 6. The 3 s absence is under the
			// threshold and must not pay; the 6 s absence exceeds 5 s and does.
			for (int away = 3; away <= 6; away += 3)
			{
				Tap("MainMenu", "youtube_free_coins_fun");
				Engine.ApplicationFocus(false);
				Engine.Step();
				// Moving startTime back by the absence makes the regained-focus check see that
				// many seconds elapsed, without waiting in real time.
				MainMenu.instance.startTime = MainMenu.instance.startTime.AddSeconds(-away);
				Engine.ApplicationFocus(true);
				Engine.Step();
			}
			Assert.True(Logged("OpenURL: https://www.youtube.com/"));
			Assert.Equal("Collect your reward 5000 coins", Named("free_coins_result_text").GetComponent<Text>().text);
			// The reward text is shown, but nothing is paid until the result panel is closed.
			Assert.Equal(0, Coins);
			Tap("MainMenu", "free_coins_reward_panel_off_anim");
			// Nine seconds covers the close animation. After it, 5000 coins are stored and only
			// the video button is left non-interactable.
			Engine.Run(9f);
			Assert.Equal(5000, Coins);
			Assert.False(MainMenu.instance.youtube_btn.interactable);
			Assert.True(MainMenu.instance.fb_btn.interactable);

			// free_coins adds 1000 to the 5000 already paid, giving 6000.
			Tap("MainMenu", "free_coins");
			Assert.Equal(6000, Coins);
		}

		[Fact]
		public void Rate_us_asks_for_feedback_up_to_3_stars_and_offers_the_store_page_at_4_and_5()
		{
			Menu();
			// The argument "2" selects two stars: stars up to that count light, the feedback
			// button shows and the store button hides.
			Tap("MainMenu", "rate_us_count", "2");
			Assert.True(Named("white_star2").activeSelf);
			Assert.False(Named("white_star3").activeSelf);
			Assert.True(Named("yes_btn").activeSelf);
			Assert.False(Named("rate_us_btn").activeSelf);
			Assert.Equal(" Please give us feedback to help us improve", MainMenu.instance.rate_us_txt.text);
			// Changing the rating to 5 swaps the buttons, so the visible button follows the latest
			// tap alone.
			Tap("MainMenu", "rate_us_count", "5");
			Assert.True(Named("white_star5").activeSelf);
			Assert.True(Named("rate_us_btn").activeSelf);
			Assert.False(Named("yes_btn").activeSelf);
			Tap("MainMenu", "Rate_now");
			Assert.True(Logged("OpenURL: https://play.google.com/store/apps/details?id="));
		}

		/// <summary>
		/// The log check below iterates MenuScene.ProductIds rather than this list, so every
		/// product id must be reached by at least one of these taps.
		/// </summary>
		static readonly string[] PurchaseButtons =
		{
			"in_app_removeads", "in_app_5000", "in_app_10000", "in_app_15000", "in_app_15000_noads", "in_app_buygun_noads",
			"in_app_buygun2", "in_app_special_gun2", "in_app_special_gun3", "t2_gun3_IAP", "t3_gun1_IAP", "t3_gun2_IAP",
			"t3_gun3_IAP", "t2_gun1_IAP_LS_panel", "t2_gun2_IAP_LS_panel", "t2_gun3_IAP_LS_panel", "t3_gun1_IAP_LS_panel",
			"t3_gun2_IAP_LS_panel", "t3_gun3_IAP_LS_panel",
		};

		[Fact]
		public void Every_purchase_button_ends_unpaid_with_coins_and_guns_unchanged()
		{
			// A non-zero balance of 500 means any grant or deduction would break the equality
			// check below.
			PlayerPrefs.SetInt("coins", 500);
			PlayerPrefs.SetInt("level_complete", 20);
			Menu();
			foreach (string button in PurchaseButtons) Tap("MainMenu", button);
			foreach (string id in MenuScene.ProductIds) Assert.True(Logged("Purchase of " + id + " failed: unpaid"));
			Assert.Equal(500, Coins);
			Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
			// Only guns 2 to 7 are checked; Gun1 is not among them.
			for (int gun = 2; gun <= 7; gun++) Assert.Equal(0, PlayerPrefs.GetInt("Gun" + gun));
			// The remove-ads button stays shown because RemoveAds was never set.
			Assert.True(Shown("remove_ads_btn1"));
		}

		[Fact]
		public void A_purchase_the_test_approves_reaches_InappSuccessArgs_and_grants_its_deal_once()
		{
			PlayerPrefs.SetInt("coins", 500);
			Menu();
			// The approval applies to the next purchase only.
			Stores.Store.ApproveNextPurchaseForTest();
			Tap("MainMenu", "in_app_15000_noads");
			// The no-ads pack adds 10000 to 500, giving 10500, and sets RemoveAds, which hides the
			// remove-ads button.
			Assert.Equal(10500, Coins);
			Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
			Assert.False(Shown("remove_ads_btn1"));
			// This second tap has no approval, so it fails as unpaid and the balance stays at
			// 10500.
			Tap("MainMenu", "in_app_15000_noads");
			Assert.Equal(10500, Coins);
			Assert.True(Logged("Purchase of coins_pack_noads failed: unpaid"));
		}

		[Fact]
		public void A_purchase_approved_in_a_mission_with_no_menu_grants_its_coins_and_removes_the_banner()
		{
			PlayerPrefs.SetInt("coins", 500);
			// Open(1) starts a mission instead of the menu, so the in-game script handles the
			// purchase.
			GameplayTests.Open(1);
			Stores.Store.ApproveNextPurchaseForTest();
			Tap("Weltarex Script", "in_app_15000_noads");
			Assert.Equal(10500, Coins);
			// The banner is destroyed straight away, within the mission.
			Assert.True(Logged("AdMob: banner Banner at Top destroyed"));
			PlayerPrefs.SetInt("level_complete", 10);
			GameStat.instance.special_gun2_noads_btn_pause.SetActive(true); // offered while Gun2 is not owned
			Stores.Store.ApproveNextPurchaseForTest();
			Tap("Weltarex Script", "in_app_special_gun2");
			Assert.Equal(1, PlayerPrefs.GetInt("Gun2"));
			// Granting Gun2 also hides the pause-menu offer for it.
			Assert.False(GameStat.instance.special_gun2_noads_btn_pause.activeSelf);
		}

		[Fact]
		public void Gun_selection_shows_and_steps_guns_and_a_locked_gun_leads_to_the_shop_or_its_purchase()
		{
			Menu();
			// Play opens gun selection at index 0, which is shown as "Gun 1".
			Tap("MainMenu", "Play");
			Assert.True(Shown("Gun 1"));
			Tap("GunSelection", "next_gun");
			// active_gun_val is zero-based, so the second gun has value 1 and appears as "Gun 2".
			Assert.Equal(1, GunSelection.instance.active_gun_val);
			Assert.True(Shown("Gun 2"));
			Assert.False(Shown("Gun 1"));
			// With Gun 2 shown, this button opens the shop; with Gun 3 shown, the same button
			// starts the gun3 purchase, so its action depends on the shown gun.
			Tap("MainMenu", "guns_GetCoinsPlus");
			Assert.True(Shown("ShopPanel"));
			Tap("MainMenu", "CloseShop");
			Tap("GunSelection", "next_gun");
			Tap("MainMenu", "guns_GetCoinsPlus");
			Assert.True(Logged("Purchase of gun3 failed: unpaid"));

			// Two steps back return to index 0, so selecting stores gun 0.
			Tap("GunSelection", "previous_gun");
			Tap("GunSelection", "previous_gun");
			Tap("GunSelection", "select_gun");
			Assert.True(Shown("LevelSelection"));
			Assert.Equal(0, PlayerPrefs.GetInt("gun"));
			// Back from level selection returns to gun selection, showing the gun that was
			// selected.
			Tap("MainMenu", "Back");
			Assert.True(Shown("GunSelection"));
			Assert.True(Shown("Gun 1"));
		}

		/// <summary>
		/// Strips rich-text tags so the typed text can be compared with its source without markup;
		/// for example, "&lt;color=#FF0000&gt;Go&lt;/color&gt;" becomes "Go".
		/// </summary>
		static string Plain(string s) => Regex.Replace(s, "<[^>]*>", "");

		[Fact]
		public void Choosing_a_level_types_its_statement_and_gameplay_loads_scene_2_with_the_level_written()
		{
			// With 3 levels completed, index 2 is done (green), index 3 is next (yellow) and index
			// 4 stays locked.
			PlayerPrefs.SetInt("level_complete", 3);
			Menu();
			Assert.Contains("Scope", MyLevelSelection.instance.RecText.text);
			Tap("MainMenu", "Play");
			Tap("GunSelection", "select_gun");
			GameObject[] levels = MyLevelSelection.instance.Levels;
			Assert.Equal(Color.green, levels[2].GetComponent<Image>().color);
			Assert.Equal(Color.yellow, levels[3].GetComponent<Image>().color);
			Assert.False(levels[4].GetComponent<Button>().interactable);
			Assert.True(Shown("DamageIcon"));

			// "Level 2" uses MissionStateMent[1], so statement indices are one less than the level
			// number.
			Tap("Level 2", null);
			// Three seconds lets the animated typing finish before the full text is compared.
			Engine.Run(3f);
			var statement = Named("MissionDes").GetComponent<AnimatedText>();
			Assert.Equal(Plain(statement.MissionStateMent[1]), Plain(statement.TextArea.text));
			Assert.StartsWith("<color=#FF0000>", statement.TextArea.text);
			Assert.Equal("关卡 2", Named("mission_number").GetComponent<Text>().text);

			// Dummy holds the part category being upgraded, here Scope, which matches the
			// recommendation text.
			Tap("MainMenu", "GoToUpgrade");
			Assert.Equal("Scope", Upgrades.Dummy);
			Assert.True(Shown("Scope 1.1"));

			Tap("MainMenu", "gameplay");
			// The chosen level 2 is stored as 1 in both keys, so these keys are zero-based.
			Assert.Equal(1, PlayerPrefs.GetInt("level_num"));
			Assert.Equal(1, PlayerPrefs.GetInt("level_num1"));
			Assert.True(Shown("LoadingCanvas"));
			// The loading canvas shows first, and scene 2 loads only after 1.6 s have passed.
			Engine.Run(1.6f);
			Assert.True(Logged("[scene] loaded 2 \"MyLevels\""));
		}

		[Fact]
		public void At_4_completed_levels_the_magazine_icon_lights_the_image_of_its_saved_tier()
		{
			PlayerPrefs.SetInt("level_complete", 4);
			// Tiers 0 and 1 light opposite images: tier 1 lights "MagazineIcon 1" and tier 0
			// lights "MagazineIcon 2".
			foreach (int tier in new[] { 0, 1 })
			{
				// Written before Menu() in each pass because the icon reflects the value present
				// at load.
				PlayerPrefs.SetInt("GunMagazine1", tier);
				Menu();
				Tap("MainMenu", "Play");
				Tap("GunSelection", "select_gun");
				Assert.True(Shown("MagazineIcon"));
				Assert.Equal(new[] { tier == 1, tier == 0 }, new[] { Shown("MagazineIcon 1"), Shown("MagazineIcon 2") });
			}
		}

		[Fact]
		public void Buying_scope_tier_2_takes_its_price_shows_it_owned_and_equips_it_and_too_few_coins_shows_sorry()
		{
			// With GunScope1 at 1, the first tier shown on opening is "Scope 1.2".
			PlayerPrefs.SetInt("GunScope1", 1);
			PlayerPrefs.SetInt("coins", 10000);
			Menu();
			Tap("MainMenu", "Play");
			Tap("MainMenu", "UpgradeButtonWork");
			Tap("MainMenu", "ScopeOpen");
			Assert.True(Shown("Scope 1.2"));
			// Browsing shows one tier at a time, and opening the category again shows the next tier alone.
			Tap("MainMenu", "Right");
			Assert.True(Shown("Scope 1.1") && !Shown("Scope 1.2"));
			// Reopening through Muzzle brings browsing back to the next unowned tier, whatever was
			// browsed before.
			for (int i = 0; i < 2; i++) Tap("MainMenu", "Right");
			Tap("MainMenu", "MuzzleOpen");
			Tap("MainMenu", "ScopeOpen");
			Assert.True(Shown("Scope 1.2") && !Shown("Scope 1.3"));
			// A price of 9000 leaves 10000 − 9000 = 1000 after confirming.
			Assert.Equal("9000", Upgrades.PriceOfPart.text);
			Assert.True(Shown("BuyButton"));
			Tap("MainMenu", "BuyPart");
			Assert.True(Shown("ConfirmPanel"));
			Assert.False(Shown("BuyArrow"));
			Tap("ConfirmButton", null);
			Assert.Equal(1000, Coins);
			// The saved tier rises from 1 to 2, and an owned tier hides BuyButton.
			Assert.Equal(2, PlayerPrefs.GetInt("GunScope1"));
			Assert.False(Shown("BuyButton"));
			Tap("MainMenu", "Equip");
			// In these tests, codes read as gun.category.(saved tier + 1): gun 1, scope category 1
			// and saved tier 2 give "1.1.3".
			Assert.Equal("1.1.3", UpgradationOfGuns.EquippedScope);
			Assert.True(Shown("GunSelection"));

			Tap("MainMenu", "UpgradeButtonWork");
			Tap("MainMenu", "ScopeOpen");
			// The next tier costs 14000, more than the 1000 left, so BuyPart opens SorryPanel
			// instead of ConfirmPanel.
			Assert.Equal("14000", Upgrades.PriceOfPart.text);
			Tap("MainMenu", "BuyPart");
			Assert.True(Shown("SorryPanel"));
			Assert.False(Shown("ConfirmPanel"));
			// Buying is confirmed only from the open ConfirmPanel's button.
			Assert.False(Example.Host.Tap("ConfirmButton", null));
			Assert.False(Example.Host.Tap("MainMenu", "ConfirmBuyPart"));
			Assert.Equal(1000, Coins);
		}

		[Fact]
		public void A_bought_tier_3_shows_owned_and_equips_and_a_bought_muzzle_equips_its_own_code()
		{
			PlayerPrefs.SetInt("GunScope1", 2);
			// Ending at 9000 means scope tier 3 and the first muzzle tier cost 21000 together.
			PlayerPrefs.SetInt("coins", 30000);
			Menu();
			Tap("MainMenu", "Play");
			Tap("MainMenu", "UpgradeButtonWork");
			Tap("MainMenu", "ScopeOpen");
			Tap("MainMenu", "BuyPart");
			Tap("ConfirmButton", null);
			Assert.Equal(3, PlayerPrefs.GetInt("GunScope1"));
			Assert.False(Shown("BuyButton"));
			Tap("MainMenu", "MuzzleOpen");
			Tap("MainMenu", "BuyPart");
			Tap("ConfirmButton", null);
			Assert.Equal(9000, Coins);
			Tap("MainMenu", "Equip");
			// Saved scope tier 3 gives "1.1.4", and the first muzzle tier gives "1.2.2".
			Assert.Equal("1.1.4", UpgradationOfGuns.EquippedScope);
			Assert.Equal("1.2.2", UpgradationOfGuns.EquippedMuzzle);
		}

		[Fact]
		public void Gun_4_buys_and_equips_a_scope_and_gun_1_with_a_tier_3_part_shows_its_own_stats()
		{
			// Zero-based gun 3 is Gun4, which is marked owned here.
			PlayerPrefs.SetInt("gun", 3);
			PlayerPrefs.SetInt("Gun4", 1);
			PlayerPrefs.SetInt("GunAmmo1", 3);
			PlayerPrefs.SetInt("coins", 5000);
			Menu();
			Tap("MainMenu", "Play");
			Tap("MainMenu", "UpgradeButtonWork");
			Tap("MainMenu", "ScopeOpen");
			Tap("MainMenu", "Right");
			// Gun 4's scope tiers are named "Scope 4.x".
			Assert.True(Shown("Scope 4.1"));
			Tap("MainMenu", "BuyPart");
			Assert.True(Shown("ConfirmPanel"));
			Tap("ConfirmButton", null);
			Assert.Equal(1000, Coins);
			// The scope bought for gun 4 is still saved under GunScope1, rising from 0 to 1 for a
			// cost of 4000.
			Assert.Equal(1, PlayerPrefs.GetInt("GunScope1"));
			Tap("MainMenu", "Equip");
			Assert.Equal("4.1.2", UpgradationOfGuns.EquippedScope);

			// Three steps back from index 3 reach Gun 1, whose GunAmmo1 value of 3 gives the 60%
			// damage stat.
			for (int i = 0; i < 3; i++) Tap("GunSelection", "previous_gun");
			Tap("MainMenu", "UpgradeButtonWork");
			Assert.Equal("60%", Upgrades.Damage.transform.GetChild(1).GetComponent<Text>().text);
		}

		[Fact]
		public void The_gun_offer_popup_shows_offers_for_guns_not_owned_at_level_num_6_and_11()
		{
			// Guns 3 and 6 are owned, so their offers are expected never to show.
			PlayerPrefs.SetInt("Gun3", 1);
			PlayerPrefs.SetInt("Gun6", 1);
			Menu();
			GameObject popup = Named("guns_inap_offer_panel");
			PlayerPrefs.SetInt("level_num", 6);
			popup.SetActive(true);
			// At level_num 6 the offers for guns 2 and 4 show, and the grid is set to two columns.
			Assert.Equal(new[] { true, false, true, false, false, false }, MyOffers());
			Assert.Equal(2, Named("offers_grid").GetComponent<GridLayoutGroup>().constraintCount);
			// The popup is hidden and shown again so it rebuilds its offers for the new level_num.
			popup.SetActive(false);
			PlayerPrefs.SetInt("level_num", 11);
			popup.SetActive(true);
			// At level_num 11 the offers for guns 5 and 7 show; gun 6 is skipped because it is
			// owned.
			Assert.Equal(new[] { false, false, false, true, false, true }, MyOffers());
			// The argument "4" leads to the offer_gun5 product, matching index 4 of the grid order
			// that starts at gun 1.
			Tap("MainMenu", "open_guns_iap_level_selection", "4");
			Assert.True(Logged("Purchase of offer_gun5 failed: unpaid"));
			Assert.Equal(0, PlayerPrefs.GetInt("Gun5"));
		}

		/// <summary>
		/// Range(2, 6) yields 2 to 7, so index 0 is offer_gun2 and index 5 is offer_gun7.
		/// </summary>
		static bool[] MyOffers() => Enumerable.Range(2, 6).Select(n => Shown("offer_gun" + n)).ToArray();
	}
}
