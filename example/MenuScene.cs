/*
 * Builds the menu scene's object tree: it creates the ads manager first, then the camera, the
 * canvas, and the "MainMenu" object that carries the menu, level selection, gun upgrades and
 * Escape scripts. A single build pass creates the seven guns and their part tiers into the jagged
 * tiers array, which the upgrade fields read near the end. The camera follow target depends on the
 * child order the gun loop sets up. Level buttons and the confirm button get their handlers
 * through Host.OnClick, which also puts those handlers in Host.Wired. The Host.Fill calls come
 * last because they only fill what the explicit assignments left empty.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>Scene 1, "Menu Scene": MainMenu with the scripts that work beside it, the gun display, the menu
	/// camera and the ads manager (kept across loads).</summary>
	public static class MenuScene
	{
		/// <summary>Store product ids of the 19 deals of _ads_manager.inAppDeals (InappPurchasing.InappKeys).</summary>
		public static readonly string[] ProductIds =
		{
			"remove_ads", "coins_pack_1", "coins_pack_2", "coins_pack_3", "coins_pack_noads", "gun2_noads", "gun3",
			"special_gun2", "special_gun3", "gun4", "gun5", "gun6", "gun7",
			"offer_gun2", "offer_gun3", "offer_gun4", "offer_gun5", "offer_gun6", "offer_gun7",
		};

		/// <summary>
		/// The part categories in index order. p indexes tiers[i][p], names the group and its
		/// "Weltarex" tag, and orders upgrade_btns. The fixed indices 0 to 3 used further down
		/// assume this order.
		/// </summary>
		static readonly string[] Parts = { "Scope", "Muzzle", "Magazine", "Ammo" };

		/// <summary>The ads manager, kept across loads, with the rewarded-video panel it closes (child 1: loading).
		/// Scenes 1 and 2 each hold one.</summary>
		public static void AdsManager()
		{
			var ads = Host.Obj("ads_manager");
			var manager = ads.AddComponent<_ads_manager>();
			// The panel starts hidden. The background is created before the loading object so that
			// loading ends up as child 1.
			manager.rewarded_panel = Host.Obj("rewarded_panel", ads.transform, false);
			Host.Obj("rewarded_panel bg", manager.rewarded_panel.transform);
			Host.Obj("rewarded_panel loading", manager.rewarded_panel.transform);
			// Clone gives InappPurchasing its own array, so a change to InappKeys leaves
			// ProductIds unchanged for the other scene's call.
			ads.AddComponent<InappPurchasing>().InappKeys = (string[])ProductIds.Clone();
			// Fill runs after the explicit fields so that only the fields still lacking get
			// placeholders.
			Host.Fill(ads);
		}

		public static void Build()
		{
			// Built before the menu scripts, so the ads manager exists when they look for it.
			AdsManager();

			// The one menu camera: it follows gun 1's model and serves as gun_lookat_cam for both
			// MainMenu and UpgradationOfGuns.
			var cam = Host.Obj<Camera>("Main Camera", null, true, "MainCamera");
			var follow = cam.gameObject.AddComponent<MyCameraFollow>();

			GameObject canvas = Host.Obj("Canvas");
			canvas.AddComponent<Canvas>();
			// MainMenu, MyLevelSelection, UpgradationOfGuns and EscapeButtonWork share this
			// GameObject, so Fill(go, 5) at the end covers all four.
			var menu = Host.Obj<MainMenu>("MainMenu", canvas.transform);
			GameObject go = menu.gameObject;
			var levels = go.AddComponent<MyLevelSelection>();
			var upgrades = go.AddComponent<UpgradationOfGuns>();
			var escape = go.AddComponent<EscapeButtonWork>();

			menu.MainPanel = Host.Obj("MainPanel", canvas.transform);
			escape.MainMenuPanel = menu.MainPanel;
			menu.LevelSelection = Host.Obj("LevelSelection", canvas.transform, false);
			menu.GunUpgradation = Host.Obj("GunUpgradation", canvas.transform, false);
			menu.Top_Bar = Host.Obj("Top_Bar", canvas.transform, false);
			Host.Obj("Upgrade hint", menu.Top_Bar.transform, false);
			menu.money_buton = Host.Obj<Button>("money_buton", menu.MainPanel.transform).gameObject;
			menu.MusicOfMenu = Host.Obj<AudioSource>("MusicOfMenu").gameObject;
			menu.MusicSlider = Host.Obj<Slider>("MusicSlider", canvas.transform);
			menu.SoundSlider = Host.Obj<Slider>("SoundSlider", canvas.transform);
			// A prefab rather than a scene object; upgrades.ClickSound points to the same one.
			menu.ClickSound = Engine.MakePrefab(new GameObject("ClickSound"));
			menu.gun_lookat_cam = cam.gameObject;
			menu.MenuScore = Host.Obj<Text>("MenuScore", menu.MainPanel.transform);
			menu.TopBarScore = Host.Obj<Text>("TopBarScore", menu.Top_Bar.transform);

			// The gun display: GunSelection shows one of its Guns; each model (child 0) turns and can be clicked.
			// Under each model, child 0 holds the part groups the upgrade screen frames (tagged for its camera),
			// each with four tier models: 0 is the part the gun comes with, 1 to 3 are bought with coins.
			var selection = Host.Obj<GunSelection>("GunSelection", canvas.transform, false);
			menu.GunSelection = selection.gameObject;
			// The guns' root sits at the scene root, not under the canvas, and starts hidden.
			menu.Guns = Host.Obj("Guns", null, false);
			selection.Guns = new GameObject[7];
			// Indexed [gun][part][tier]: 7 by 4 by 4. For example, tiers[2][1][3] is "Muzzle 3.3",
			// the third tier-up muzzle of gun 3.
			var tiers = new GameObject[7][][];
			for (int i = 0; i < selection.Guns.Length; i++)
			{
				selection.Guns[i] = Host.Obj("Gun " + (i + 1), menu.Guns.transform);
				var model = Host.Obj("Gun model " + (i + 1), selection.Guns[i].transform, true, "GUN");
				model.AddComponent<rotate_object>();
				model.AddComponent<BoxCollider>();
				// The holder is the model's child 0; the part groups hang under it.
				var holder = Host.Obj("Gun " + (i + 1) + " parts", model.transform);
				tiers[i] = new GameObject[Parts.Length][];
				for (int p = 0; p < Parts.Length; p++)
				{
					// For example, p = 0 gives the tag "WeltarexScope", the same tag the level
					// scene gives its scope objects.
					var group = Host.Obj(Parts[p], holder.transform, true, "Weltarex" + Parts[p]);
					// Only tier 0 starts active. ToArray runs the lambda now, while i and p still
					// hold this iteration's values; deferred evaluation would see the loop
					// variables after they change.
					tiers[i][p] = Enumerable.Range(0, 4).Select(t => Host.Obj(Parts[p] + " " + (i + 1) + "." + t, group.transform, t == 0)).ToArray();
				}
			}
			// The rotating promo banner shows the sprite of one of its images.
			menu.cross_promo_banner_show_img = Host.Obj<Image>("cross_promo_banner_show_img", menu.MainPanel.transform).gameObject;
			menu.cross_promo_banner_imgs = new GameObject[3];
			// Three hidden banner images. ban_promo_links has the same length, one link per image
			// index.
			for (int i = 0; i < 3; i++) menu.cross_promo_banner_imgs[i] = Host.Obj<Image>("cross_promo_banner_img" + i, canvas.transform, false).gameObject;
			menu.ban_promo_links = new[] { "https://promo.example/1", "https://promo.example/2", "https://promo.example/3" };
			// Index 0 is the "off" button, shown at start, and index 1 the "on" button, hidden.
			menu.music_on_off_btns = new[] { Host.Obj("music_off_btn", canvas.transform), Host.Obj("music_on_btn", canvas.transform, false) };
			menu.sound_on_off_btns = new[] { Host.Obj("sound_off_btn", canvas.transform), Host.Obj("sound_on_btn", canvas.transform, false) };
			menu.SettingPanel = Host.Obj("SettingPanel", canvas.transform, false);
			menu.ShopPanel = Host.Obj("ShopPanel", canvas.transform, false);
			menu.QuitPanel = Host.Obj("QuitPanel", canvas.transform, false);
			// Escape closes these overlays, in this order: quit, settings, shop, gun offer, rate us.
			menu.gun_offeer_panel = Host.Obj("gun_offeer_panel", canvas.transform, false);
			menu.rate_us_panel = Host.Obj<Animator>("rate_us_panel", canvas.transform, false).gameObject;
			menu.panelforquit = new[] { menu.QuitPanel, menu.SettingPanel, menu.ShopPanel, menu.gun_offeer_panel, menu.rate_us_panel };
			follow.target = selection.Guns[0].transform.GetChild(0);
			// The follow target is the first gun's model; the offset is a fixed placement relative
			// to it.
			follow.offset = new Vector3(0.18f, 0.31f, -0.7f);

			// Welcome reward: the panel, its coin count and the ten coins that fly in one after another.
			menu.RewardPanel = Host.Obj("RewardPanel", canvas.transform, false);
			menu.reward_TopBarScore = Host.Obj<Text>("reward_TopBarScore", menu.RewardPanel.transform);
			menu.AnimatedCoinGameObject = Host.Obj("AnimatedCoins", menu.RewardPanel.transform);
			// The ten coins start hidden under AnimatedCoins.
			for (int i = 0; i < 10; i++) Host.Obj("coin " + i, menu.AnimatedCoinGameObject.transform, false);

			// Free coins: the social buttons, the result panel (child 1 its message, child 2 the collect button)
			// and the coins shown while the reward is counted in.
			menu.free_coins_panel = Host.Obj("free_coins_panel", canvas.transform, false);
			menu.youtube_btn = Host.Obj<Button>("youtube_btn", menu.free_coins_panel.transform);
			menu.fb_btn = Host.Obj<Button>("fb_btn", menu.free_coins_panel.transform);
			menu.share_btn = Host.Obj<Button>("share_btn", menu.free_coins_panel.transform);
			menu.free_btn = Host.Obj<Button>("free_btn", menu.free_coins_panel.transform);
			menu.free_coins_result_panel = Host.Obj("free_coins_result_panel", menu.free_coins_panel.transform, false);
			// The background is created first so that the message is child 1 and the collect
			// button child 2.
			Host.Obj("free_coins_result_bg", menu.free_coins_result_panel.transform);
			Host.Obj<Text>("free_coins_result_text", menu.free_coins_result_panel.transform);
			Host.Obj("free_coins_collect_btn", menu.free_coins_result_panel.transform, false);
			menu.money_of_reward_freecoins = Host.Obj("money_of_reward_freecoins", menu.free_coins_panel.transform, false);
			for (int i = 0; i < 5; i++) Host.Obj("free coin " + i, menu.money_of_reward_freecoins.transform, false);

			// Rate us: five stars, the feedback (yes/no) and store (rate/later) buttons and texts.
			Transform rate = menu.rate_us_panel.transform;
			// Range(1, 5) yields white_star1 through white_star5.
			menu.white_stars = Enumerable.Range(1, 5).Select(n => Host.Obj("white_star" + n, rate, false)).ToArray();
			menu.yes_btn = Host.Obj("yes_btn", rate, false);
			menu.no_btn = Host.Obj("no_btn", rate, false);
			menu.later_btn = Host.Obj("later_btn", rate);
			menu.rate_us_btn = Host.Obj("rate_us_btn", rate);
			menu.bad_rating_text = Host.Obj("bad_rating_text", rate, false);
			menu.good_rating_text = Host.Obj("good_rating_text", rate, false);
			menu.rate_us_txt = Host.Obj<Text>("rate_us_txt", rate);

			// Purchase buttons that a bought deal hides.
			menu.remove_ads_btn1 = Host.Obj("remove_ads_btn1", menu.MainPanel.transform);
			menu.remove_ads_btn2 = Host.Obj("remove_ads_btn2", menu.ShopPanel.transform);
			menu.special_gun2_noads_btn1 = Host.Obj("special_gun2_noads_btn1", menu.MainPanel.transform);
			menu.special_gun2_noads_btn2 = Host.Obj("special_gun2_noads_btn2", menu.ShopPanel.transform);

			// Level selection: 49 level buttons, each with its highlight animation; the mission description that
			// types the chosen level's statement and short description; the upgrade icons; the loading screen.
			Transform lvl = menu.LevelSelection.transform;
			var grid = Host.Obj("Levels", lvl);
			// Written as 49 here, apart from LevelsScene.LevelCount, which is also 49; the two
			// sets of arrays line up only while both agree.
			levels.Levels = new GameObject[49];
			levels.LevelButtonsToBeAnimate = new GameObject[49];
			for (int i = 0; i < 49; i++)
			{
				var button = Host.Obj<Button>("Level " + (i + 1), grid.transform).gameObject;
				// Obj<Button> adds only the Button; the Image for its graphic is added separately,
				// as it is for the glow.
				button.AddComponent<Image>();
				levels.Levels[i] = button;
				levels.LevelButtonsToBeAnimate[i] = Host.Obj<Animator>("Level " + (i + 1) + " glow", button.transform).gameObject;
				levels.LevelButtonsToBeAnimate[i].AddComponent<Image>();
			}
			levels.cleared_color = Color.green;
			levels.locked_color = Color.black;
			levels.mission_toplay_color = Color.yellow;
			levels.white_color = Color.white;
			var description = Host.Obj("MissionDes", lvl);
			var statement = description.AddComponent<AnimatedText>();
			statement.TextArea = Host.Obj<Text>("mission_statement", description.transform);
			statement.MissionStateMent = new string[49];
			statement.mission_number = Host.Obj<Text>("mission_number", description.transform).gameObject;
			statement.guns_img = Enumerable.Range(1, 7).Select(n => Host.Obj<Image>("gun_img" + n, description.transform).gameObject).ToArray();
			var shortDescription = description.AddComponent<AnimatedText1>();
			shortDescription.text_short_desp = Host.Obj<Text>("mission_short_desp", description.transform);
			// Entry i holds mission i + 1's text, for example index 0 is "Mission 1 briefing".
			shortDescription.MissionStateMent = Enumerable.Range(1, 49).Select(n => "Mission " + n + " briefing").ToArray();
			levels.MissionDes = description;
			// A level button picks its level and types its statement and short description.
			for (int i = 0; i < 49; i++)
			{
				// Each button gets three listeners, which run in the order they were added.
				// set_level_number takes the 1-based number and the two text handlers the 0-based
				// index: "Level 5" (i = 4) calls set_level_number(5), mission_heading(4) and
				// typewriter_of_heading(4). Being wired puts these methods in Host.Wired, so a
				// typed Tap by handler name refuses them.
				Host.OnClick(levels.Levels[i], levels, "set_level_number", i + 1);
				Host.OnClick(levels.Levels[i], statement, "mission_heading", i);
				Host.OnClick(levels.Levels[i], shortDescription, "typewriter_of_heading", i);
			}
			// The chained assignment gives MyLevelSelection and MainMenu the same panel.
			levels.RecommendationPanel = menu.RecommendPanel = Host.Obj("RecommendationPanel", lvl, false);
			levels.RecText = Host.Obj<Text>("RecText", levels.RecommendationPanel.transform);
			var icons = Host.Obj<IconHandler>("UpgradeIcons", lvl);
			// Each icon starts hidden and has three hidden children, numbered 0 to 2.
			GameObject Icon(string name)
			{
				var icon = Host.Obj(name, icons.transform, false);
				for (int c = 0; c < 3; c++) Host.Obj(name + " " + c, icon.transform, false);
				return icon;
			}
			icons.ZoomIcon = Icon("ZoomIcon");
			icons.MagazineIcon = Icon("MagazineIcon");
			icons.RangeIcon = Icon("RangeIcon");
			icons.DamageIcon = Icon("DamageIcon");
			icons.Pos1 = Host.Obj("IconPos1", icons.transform).transform;
			icons.Pos2 = Host.Obj("IconPos2", icons.transform).transform;
			icons.Pos3 = Host.Obj("IconPos3", icons.transform).transform;
			icons.Pos4 = Host.Obj("IconPos4", icons.transform).transform;
			levels.main_canvas = canvas;
			// The loading canvas and camera sit at the scene root, outside the menu canvas, and
			// start hidden.
			levels.loading_canvas = Host.Obj("LoadingCanvas", null, false);
			levels.LoadingCamera = Host.Obj<Camera>("LoadingCamera", null, false).gameObject;

			// The gun offer popup of level selection: offers 1 to 6 are guns 2 to 7, one grid column each.
			var offers = Host.Obj<guns_iap_display>("guns_inap_offer_panel", canvas.transform, false);
			offers.contnt_grid = Host.Obj<GridLayoutGroup>("offers_grid", offers.transform).gameObject;
			// Range(2, 6) yields 2 through 7, so iap_offers[k] is "offer_gun" + (k + 2). These
			// names match the offer product ids.
			offers.iap_offers = Enumerable.Range(2, 6).Select(n => Host.Obj("offer_gun" + n, offers.contnt_grid.transform, false)).ToArray();
			levels.guns_inap_offer_panel = offers.gameObject;

			// Gun upgrades: the part tiers of guns 1 to 7, the buy/equip buttons, the confirm and sorry panels,
			// the four category buttons (named as the categories), the stat bars and the first-visit tutorial.
			upgrades.Guns = selection.Guns;
			// The second index follows Parts: 0 Scope, 1 Muzzle, 2 Magazine, 3 Ammo.
			upgrades.Gun1Scopes = tiers[0][0]; upgrades.Gun1Muzzles = tiers[0][1]; upgrades.Gun1Magazines = tiers[0][2]; upgrades.Gun1Ammos = tiers[0][3];
			upgrades.Gun2Scopes = tiers[1][0]; upgrades.Gun2Muzzles = tiers[1][1]; upgrades.Gun2Magazines = tiers[1][2]; upgrades.Gun2Ammos = tiers[1][3];
			upgrades.Gun3Scopes = tiers[2][0]; upgrades.Gun3Muzzles = tiers[2][1]; upgrades.Gun3Magazines = tiers[2][2]; upgrades.Gun3Ammos = tiers[2][3];
			upgrades.Gun4Scopes = tiers[3][0]; upgrades.Gun4Muzzles = tiers[3][1]; upgrades.Gun4Magazines = tiers[3][2]; upgrades.Gun4Ammos = tiers[3][3];
			upgrades.Gun5Scopes = tiers[4][0]; upgrades.Gun5Muzzles = tiers[4][1]; upgrades.Gun5Magazines = tiers[4][2]; upgrades.Gun5Ammos = tiers[4][3];
			upgrades.Gun6Scopes = tiers[5][0]; upgrades.Gun6Muzzles = tiers[5][1]; upgrades.Gun6Magazines = tiers[5][2]; upgrades.Gun6Ammos = tiers[5][3];
			upgrades.Gun7Scopes = tiers[6][0]; upgrades.Gun7Muzzles = tiers[6][1]; upgrades.Gun7Magazines = tiers[6][2]; upgrades.Gun7Ammos = tiers[6][3];
			Transform up = menu.GunUpgradation.transform;
			upgrades.Gun_Selection = selection.gameObject;
			upgrades.UpgradePanel = menu.GunUpgradation;
			upgrades.BuyButton = Host.Obj("BuyButton", up);
			upgrades.EquipButton = Host.Obj("EquipButton", up);
			upgrades.ConfirmPanel = Host.Obj("ConfirmPanel", up, false);
			// Wiring also adds ConfirmBuyPart to Host.Wired, so only a press of this button runs
			// it.
			Host.OnClick(Host.Obj<Button>("ConfirmButton", upgrades.ConfirmPanel.transform).gameObject, upgrades, "ConfirmBuyPart");
			// One SorryPanel under the canvas, shared by the upgrade script and the menu.
			upgrades.SorryPanel = menu.SorryPanel = Host.Obj("SorryPanel", canvas.transform, false);
			upgrades.ClickSound = menu.ClickSound;
			upgrades.SoundOfGunUpgrade = Engine.MakePrefab(new GameObject("SoundOfGunUpgrade"));
			upgrades.PriceOfPart = Host.Obj<Text>("PriceOfPart", up);
			upgrades.GunName = Host.Obj<Text>("GunName", up);
			// Names "Gun 1" to "Gun 7", one per entry of selection.Guns.
			upgrades.gunnames = Enumerable.Range(1, 7).Select(n => "Gun " + n).ToArray();
			GameObject Stat(string name)
			{
				// Each stat holds a bar (child 0) containing the fill Image, then a value Text
				// (child 1).
				var stat = Host.Obj(name, up);
				Host.Obj<Image>(name + " fill", Host.Obj(name + " bar", stat.transform).transform);
				Host.Obj<Text>(name + " value", stat.transform);
				return stat;
			}
			upgrades.Damage = Stat("Damage");
			upgrades.Range = Stat("Range");
			upgrades.MaxZoom = Stat("MaxZoom");
			upgrades.Stability = Stat("Stability");
			// The category buttons take their names from Parts, in Parts order. The four named
			// fields below alias the same four objects.
			upgrades.upgrade_btns = Parts.Select(p => Host.Obj<Image>(p, up).gameObject).ToArray();
			upgrades.scope_btn = upgrades.upgrade_btns[0];
			upgrades.muzzlee_btn = upgrades.upgrade_btns[1];
			upgrades.maagazine_btn = upgrades.upgrade_btns[2];
			upgrades.ammo_btn = upgrades.upgrade_btns[3];
			upgrades.pressed_color = Color.yellow;
			upgrades.normal_color = Color.white;
			upgrades.gun_lookat_cam = cam.gameObject;
			var tutorial = Host.Obj<UpgradeTutorial>("UpgradeTutorial", up);
			// The same hidden image is assigned to both the tutorial and the upgrade script.
			tutorial.UpgradeTopTutorialImage = upgrades.TutorialTopImage = Host.Obj("Upgrade Image", tutorial.transform, false);
			tutorial.BottomPanelBG = Host.Obj("Tutorial BG", tutorial.transform, false);
			tutorial.BuyArrow = Host.Obj("BuyArrow", tutorial.transform, false);
			tutorial.RecommendedImage_cancel = Host.Obj<Button>("RecommendedImage_cancel", tutorial.transform).gameObject;
			tutorial.ConfirmPanel = upgrades.ConfirmPanel;
			// The cancel button sits inside the shared ConfirmPanel, next to the confirm button
			// wired above.
			tutorial.ConfirmCancelButton = Host.Obj<Button>("ConfirmCancelButton", upgrades.ConfirmPanel.transform).gameObject;

			// These calls run last, after every explicit assignment, so that Fill only adds
			// placeholders where fields are still missing. The MainMenu object gets arrays of 5
			// blanks; the others get the default of 6.
			Host.Fill(selection.gameObject);
			Host.Fill(description);
			Host.Fill(icons.gameObject);
			Host.Fill(offers.gameObject);
			Host.Fill(tutorial.gameObject);
			Host.Fill(go, 5);
		}
	}
}
