/*
 * Exercises the older menu screens, the template GamePlay level, a patrolling soldier and the
 * results screen without any registered scene. Each test writes PlayerPrefs first, builds objects
 * inside Engine.Build and calls Engine.FillPlaceholders on the script. It then steps or runs the
 * engine before reading panels, texts and saved keys. Child, Box and Soldier are shared builders
 * that CharacterTriggerTests also imports, and Template and Results build the two larger fixtures.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 27 to 31: the older screens and the template level. No registered scene holds them, so each
	/// test builds the objects that the script's fields and look-ups name, steps the engine and reads the result.</summary>
	public class OlderScreensTests : Game
	{
		internal static GameObject Child(GameObject parent, string name, string tag = "Untagged")
		{
			var g = new GameObject(name) { tag = tag };
			g.transform.SetParent(parent.transform);
			return g;
		}

		internal static GameObject Box(string name, string tag, Vector3 at, bool trigger = false)
		{
			var g = new GameObject(name) { tag = tag };
			g.transform.position = at;
			g.AddComponent<BoxCollider>().isTrigger = trigger;
			return g;
		}

		/// <summary>A soldier as the template level has them: agent, animator, audio, a sprite marker, Enemy.</summary>
		internal static Enemy Soldier(Vector3 at, params Transform[] walk)
		{
			GameObject go = Box("soldier", "Enemy", at);
			go.AddComponent<NavMeshAgent>();
			go.AddComponent<Animator>();
			go.AddComponent<AudioSource>();
			Child(go, "marker").AddComponent<SpriteRenderer>();
			var e = go.AddComponent<Enemy>();
			// With no walk points given, the soldier's only patrol point is its own transform.
			e.WalkingPoint = walk.Length > 0 ? walk : new[] { go.transform };
			// Its shots are clones of a bare object, which the patrol test counts as
			// bullet(Clone).
			e.Bullet = Engine.MakePrefab(new GameObject("bullet"));
			e.OwnFirePoint = go.transform;
			return e;
		}

		/// <summary>
		/// A name outside the registered scenes can't load, so the engine's log line naming it
		/// shows which scene a script asked for.
		/// </summary>
		static bool Scene(string name) => Logged("Scene '" + name + "' couldn't be loaded");

		[Fact]
		public void Start_script_pages_missions_selects_a_gun_buys_parts_and_loads_the_gameplay()
		{
			// 500 coins pay for the 300 scope and leave 200, too few for the muzzle at the same
			// price tag.
			PlayerPrefs.SetInt("coins", 500);
			PlayerPrefs.SetInt("level_complete1", 2);
			pause_game.level_panel = true;   // a level's pause menu asked for the level list
			start_script s = null;
			Engine.Build(() =>
			{
				s = new GameObject("menu").AddComponent<start_script>();
				s.MissionStateMent = s.MissionDescription = Enumerable.Range(0, 22).Select(i => "mission " + i).ToArray();
				Engine.FillPlaceholders(s, 4);
			});
			Engine.Run(2.1f);
			Assert.True(s.level_select.activeSelf);
			Assert.False(s.loading.activeSelf);
			Assert.Equal("mission 2", s.Heading.text);
			Assert.True(s.start_Mission.interactable);
			// One page right shows mission 4, beyond the saved progress of 2, and its start is
			// locked; the left step returns before the shop calls.
			s.level_select_right();
			Assert.Equal("4", s.mission_number.text);
			Assert.False(s.start_Mission.interactable);
			s.level_select_left();

			s.gunSemiShot();
			Assert.True(s.gun_purchase.activeSelf);
			s.gunSingleShot();
			Assert.Equal(1, PlayerPrefs.GetInt("gun"));
			Assert.True(s.play.activeSelf);
			s.assign_price_tag(300);
			s.Scope_4_transaction();
			Assert.Equal(200, PlayerPrefs.GetInt("coins"));
			Assert.Equal("true", PlayerPrefs.GetString("gun_1_Scope_4"));
			// The tag is still 300 with 200 coins left, so nothing is paid, the part key stays
			// empty and the no-coins panel shows.
			s.muzzle_2_transaction();
			Assert.Equal(200, PlayerPrefs.GetInt("coins"));
			Assert.Equal("", PlayerPrefs.GetString("gun_1_Muzzle_2"));
			Assert.True(s.no_Coins.activeSelf);
			for (int i = 0; i < 3; i++) s.scope_right();
			Assert.Equal(4, PlayerPrefs.GetInt("gun_1_scope"));
			Assert.Equal(0.8f, PlayerPrefs.GetFloat("gun_1_Zoom"));

			// The mission in view, 2, is saved as level_num, and about 3 s later main_scene is
			// asked for.
			s.gameplay();
			Engine.Run(3.1f);
			Assert.Equal(2, PlayerPrefs.GetInt("level_num"));
			Assert.True(Scene("main_scene"));
		}

		[Fact]
		public void Level_selection_opens_missions_and_levels_unlocks_by_mission_check_and_loads_main()
		{
			// MissionCheck 12 opens level buttons 0 to 11 and leaves 12 locked; it opens mission
			// button 1 but not 2.
			PlayerPrefs.SetInt("MissionCheck", 12);
			pause_game.level_panel = true;   // set by pause_game.next()
			levelSelection ls = null;
			Engine.Build(() =>
			{
				ls = new GameObject("levels").AddComponent<levelSelection>();
				Engine.FillPlaceholders(ls, 15);
				// Every button starts locked, so each one found interactable was opened by the
				// script.
				foreach (Button b in ls.b.Concat(ls.mis)) b.interactable = false;
			});
			Engine.Step();
			Assert.True(ls.mission.activeSelf);
			Assert.False(ls.main.activeSelf);
			Assert.False(pause_game.level_panel);
			Assert.True(ls.b[11].interactable);
			Assert.False(ls.b[12].interactable);
			Assert.True(ls.mis[1].interactable);
			Assert.False(ls.mis[2].interactable);
			// MissionLevel(1) shows only level group 1, and setlevel(12) then saves Level 12 and
			// asks for main after about 3 s.
			ls.MissionLevel(1);
			Assert.True(ls.levelsel.activeSelf && ls.level[1].activeSelf && !ls.level[0].activeSelf);
			ls.setlevel(12);
			Engine.Run(3.1f);
			Assert.Equal(12, PlayerPrefs.GetInt("Level"));
			Assert.True(Scene("main"));
		}

		/// <summary>
		/// Builds a GamePlay for the saved Level with a player, and fills the first enemies slots
		/// with soldiers 10 units apart along x; time becomes its LevelTime in seconds.
		/// </summary>
		static GamePlay Template(int level, int enemies, int time = 20)
		{
			PlayerPrefs.SetInt("Level", level);
			GamePlay game = null;
			Engine.Build(() =>
			{
				new GameObject("player") { tag = "Player" };
				game = new GameObject("game").AddComponent<GamePlay>();
				game.LevelTime = time;
				Engine.FillPlaceholders(game, 50);
				for (int i = 0; i < enemies; i++) game.Enemy[i] = Soldier(new Vector3(i * 10, 0, 0)).gameObject;
			});
			return game;
		}

		[Fact]
		public void Game_play_counts_down_and_completes_when_its_enemies_are_dead()
		{
			// Progress is 3 on level 3, so completing it raises MissionCheck to 4.
			PlayerPrefs.SetInt("MissionCheck", 3);
			GamePlay game = Template(3, 3);
			Engine.Run(2.1f);
			Assert.Equal("3 / 3", game.EnemySoldiersLeftText.text);
			// 20 s less the 2.1 s run shows as 18.
			Assert.Equal("18", game.TimerText.text);
			// The counter drops to 0 / 3 at once, before any step; the complete panel follows
			// about a second later and timeScale 0 pauses the game.
			foreach (Enemy e in Object.FindObjectsOfType<Enemy>()) e.EnemyHit();
			Assert.Equal("0 / 3", game.EnemySoldiersLeftText.text);
			Engine.Run(1.1f);
			Assert.True(game.LevelCompletePanel.activeSelf);
			Assert.False(game.GameOverPanel.activeSelf);
			Assert.Equal(4, PlayerPrefs.GetInt("MissionCheck"));
			Assert.Equal(0f, Time.timeScale);
		}

		[Fact]
		public void Game_play_is_over_when_the_time_runs_out()
		{
			GamePlay game = Template(1, 1, 3);
			Assert.Equal(1, PlayerPrefs.GetInt("MissionCheck"));   // level 1 is open from the first launch
			// 3.1 s runs past the 3 s limit, so the timer shows 0 and the game-over panel opens,
			// not the complete one.
			Engine.Run(3.1f);
			Assert.Equal("0", game.TimerText.text);
			Assert.True(game.GameOverPanel.activeSelf);
			Assert.False(game.LevelCompletePanel.activeSelf);
			Assert.Equal(0f, Time.timeScale);
		}

		[Fact]
		public void Enemy_patrols_its_walk_points_and_chases_the_player_once_its_detector_sees_him()
		{
			Transform player = null, wp1 = null;
			Enemy e = null;
			Engine.Build(() =>
			{
				// The player starts 200 units behind the soldier, out of the detector's 200-unit
				// reach from an eye 3 units ahead.
				player = Box("player", "Player", new Vector3(0, 0, -200)).transform;
				new GameObject("aim") { tag = "Hit" };
				Transform wp0 = Box("walk0", "WalkPoint", new Vector3(0, 0, 5), true).transform;
				wp1 = Box("walk1", "WalkPoint", new Vector3(10, 0, 5), true).transform;
				e = Soldier(Vector3.zero, wp0, wp1);
				GameObject eye = Child(e.gameObject, "eye");
				eye.transform.localPosition = new Vector3(0, 0, 3);
				eye.AddComponent<DetectAndAlert>().distance = 200;
			});
			NavMeshAgent agent = e.GetComponent<NavMeshAgent>();
			Engine.Run(2f);
			Assert.False(agent.enabled);   // stands at the first walk point
			// By 5 s the wait at the first point is over and the agent heads for the second.
			Engine.Run(3f);
			Assert.True(agent.enabled);
			Assert.Equal(wp1.position, agent.destination);
			Engine.Run(2.5f);
			Assert.False(agent.enabled);   // stands at the second one

			player.position = e.transform.position + e.transform.forward * 150f;
			Engine.Run(0.1f);
			Assert.True(agent.enabled);
			Assert.Equal(4f, agent.speed);
			Assert.Equal(player.position, agent.destination);
			Assert.Single(Engine.Objects(), g => g.name == "bullet(Clone)");   // one shot on sighting, not one a frame
			float away = Vector3.Distance(e.transform.position, player.position);
			Engine.Run(1f);
			// At speed 4, one second of chase closes up to 4 units, and the check asks for more
			// than 3.5.
			Assert.True(Vector3.Distance(e.transform.position, player.position) < away - 3.5f);
		}

		[Fact]
		public void Unlock_level_shows_cleared_current_and_locked_buttons()
		{
			// With progress 2 of five levels, buttons 0 and 1 show cleared, 2 shows current, and 3
			// and 4 show both locked and lock icons.
			PlayerPrefs.SetInt("level_complete", 2);
			unlock_level u = null;
			Engine.Build(() =>
			{
				u = new GameObject("levels").AddComponent<unlock_level>();
				Engine.FillPlaceholders(u, 5);
			});
			Engine.Step();
			bool[] States(GameObject[] set) => set.Select(g => g.activeSelf).ToArray();
			Assert.Equal(new[] { true, true, false, false, false }, States(u.cleared_btn));
			Assert.Equal(new[] { false, false, true, false, false }, States(u.current_btn));
			Assert.Equal(new[] { false, false, false, true, true }, States(u.locked_btn));
			Assert.Equal(new[] { false, false, false, true, true }, States(u.lock_btn));
		}

		[Fact]
		public void Gun_shop_names_the_saved_gun_buys_it_with_enough_coins_and_frames_its_scope()
		{
			// Gun 2 is the saved gun, and 15000 coins cover its 10000 price but then not gun 3's
			// 20000.
			PlayerPrefs.SetInt("gun", 2);
			PlayerPrefs.SetInt("coins", 15000);
			PlayerPrefs.SetInt("gun_scope_purchase2", 1);   // gun 2 shows its second scope
			gun_upgrade shop = null;
			GameObject upgrade = null;
			Engine.Build(() =>
			{
				// The coins text, upgrade button and gun holder are given tags rather than
				// assigned to fields.
				new GameObject("coins") { tag = "coins_text" }.AddComponent<Text>();
				upgrade = new GameObject("upgrade") { tag = "upgrade" };
				upgrade.AddComponent<Button>();
				GameObject holder = new GameObject("holder") { tag = "GUN" };
				shop = new GameObject("shop").AddComponent<gun_upgrade>();
				// Four guns sit under the holder, each hidden, with one child set per part tagged
				// by that part's name; gun 2 has 4 scopes and gun 3 has 3.
				shop.guns = Enumerable.Range(0, 4).Select(i =>
				{
					GameObject g = Child(holder, "gun" + i, "gun_in");
					foreach (string part in new[] { "scope", "muzzle", "magazine", "ammo" })
					{
						GameObject set = Child(g, part, part);
						for (int k = 0; k < (part == "scope" ? 6 - i : 1); k++) Child(set, part + k);   // gun i has 6 - i scopes
					}
					g.SetActive(false);
					return g;
				}).ToArray();
				// Each bar is a 0 to 10 slider with four pieces, so the label Text is child 4, the
				// one the damage checks read.
				GameObject Bar(string name)
				{
					var g = new GameObject(name);
					g.AddComponent<Slider>().maxValue = 10;
					for (int i = 0; i < 4; i++) Child(g, "piece");
					Child(g, "label").AddComponent<Text>();
					return g;
				}
				shop.Damage = Bar("Damage"); shop.Range = Bar("Range"); shop.Zoom = Bar("Zoom"); shop.Stability = Bar("Stability");
				shop.buy_btn = new GameObject("buy");
				Child(shop.buy_btn, "price").AddComponent<Text>();
				var cam = new GameObject("camera");
				cam.transform.position = new Vector3(0, 0, -10);
				shop.foc = cam.AddComponent<follow_camera>();
				shop.foc.offset = new Vector3(0, 0.2f, -0.5f);
				Engine.FillPlaceholders(shop);
			});
			Engine.Run(1.1f);
			Assert.Equal("KM50", shop.Name.text);
			Assert.Equal("78%", shop.Damage.transform.GetChild(4).GetComponent<Text>().text);
			shop.check_Gun_purchase();
			Assert.True(shop.buy_btn.activeSelf);
			Assert.Equal("10000", shop.buy_btn.GetComponentInChildren<Text>().text);
			shop.Buy_Gun();
			Assert.Equal(5000, PlayerPrefs.GetInt("coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("gun_purchase_2"));
			shop.check_Gun_purchase();   // gun 2 is owned now, the last gun is not
			Assert.False(shop.buy_btn.activeSelf);
			Assert.True(upgrade.GetComponent<Button>().interactable);

			// After a second the camera rests at the first scope-tagged object plus its offset.
			shop.foc.scope_follow();
			Engine.Run(1f);
			Vector3 scope = GameObject.FindGameObjectWithTag("scope").transform.position;
			Assert.True(Vector3.Distance(shop.foc.transform.position, scope + shop.foc.offset) < 0.01f);
			bool[] Scopes() => shop.scope.Select(t => t.gameObject.activeSelf).ToArray();
			shop.Scope_Upgrade();
			Engine.Step();
			// Scope index 1, the one saved as purchased for gun 2, shows after Scope_Upgrade.
			Assert.Equal(new[] { false, true, false, false }, Scopes());
			shop.Right_Parts();   // the cursor starts at the scope shown
			shop.Right_Parts();
			// Two steps right from index 1 reach the last of gun 2's four scopes.
			Assert.Equal(new[] { false, false, false, true }, Scopes());
			shop.Scope_Upgrade();   // shows the stored scope again beside the one browsed to
			Engine.Step();
			shop.Right_Parts();
			// One step right now lands on index 2, one past the stored scope 1.
			Assert.Equal(new[] { false, false, true, false }, Scopes());

			shop.Right_gun();
			Engine.Step();
			Assert.Equal("PKM", shop.Name.text);
			Assert.Equal("90%", shop.Damage.transform.GetChild(4).GetComponent<Text>().text);
			shop.Left_Parts();   // gun 3 has fewer scopes, its stored one first
			Assert.Equal(new[] { true, false, false }, Scopes());
			// Gun 3 costs 20000, more than the 5000 left, so the purchase below changes neither
			// coins nor gun_purchase_3.
			Assert.Equal("20000", shop.buy_btn.GetComponentInChildren<Text>().text);
			shop.Buy_Gun();
			Assert.Equal(5000, PlayerPrefs.GetInt("coins"));
			Assert.Equal(0, PlayerPrefs.GetInt("gun_purchase_3"));
		}

		/// <summary>
		/// Builds the results screen with a touch canvas, a GunView object and a gun tagged
		/// gun_used, all of which are checked after the level ends.
		/// </summary>
		static level_failed_complete Results()
		{
			level_failed_complete r = null;
			Engine.Build(() =>
			{
				r = new GameObject("results").AddComponent<level_failed_complete>();
				r.touch_canvas = new GameObject("touch");
				r.touch_canvas.AddComponent<Canvas>();
				new GameObject("GunView");
				new GameObject("rifle") { tag = "gun_used" }.AddComponent<Gun>();
				Engine.FillPlaceholders(r);
			});
			return r;
		}

		[Fact]
		public void Results_pay_coins_and_raise_progress_when_a_level_script_writes_complete()
		{
			// With level_num 3 the win pays 500 coins, raising them from 100 to 600, and both
			// progress keys go from 3 to 4.
			PlayerPrefs.SetInt("level_num", 3);
			PlayerPrefs.SetInt("level_complete", 3);
			PlayerPrefs.SetInt("level_complete1", 3);
			PlayerPrefs.SetInt("coins", 100);
			level_failed_complete r = Results();
			level_7_failed level = null;
			Engine.Build(() => { level = new GameObject("level").AddComponent<level_7_failed>(); level.civil = new GameObject("target"); });
			Engine.Step();
			Object.Destroy(level.civil);
			Engine.Run(0.05f);
			Assert.Equal(600, PlayerPrefs.GetInt("coins"));
			Assert.Equal("500", r.total.text);
			Assert.Equal(4, PlayerPrefs.GetInt("level_complete"));
			Assert.Equal(4, PlayerPrefs.GetInt("level_complete1"));
			// GunView is gone by the time the coins are paid; the panel and the disabled gun
			// follow about a second later.
			Assert.Null(GameObject.Find("GunView"));
			Engine.Run(1.1f);
			Assert.True(r.complete_canvas.activeSelf);
			Assert.False(r.failed_canvas.activeSelf);
			Assert.False(GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().enabled);
		}

		[Fact]
		public void Results_show_the_failed_panel_when_a_level_script_writes_failed()
		{
			PlayerPrefs.SetInt("coins", 100);
			level_failed_complete r = Results();
			level_3_failed level = null;
			Engine.Build(() =>
			{
				level = new GameObject("level").AddComponent<level_3_failed>();
				level.civil_cap = new GameObject("cap");
				level.civil_beg = new GameObject("beggar");
			});
			Engine.Step();
			// Destroying the beggar rather than the cap is the wrong kill: the failed panel names
			// it, failed_counter becomes 1 and coins stay at 100.
			Object.Destroy(level.civil_beg);
			Engine.Run(1.2f);
			Assert.True(r.failed_canvas.activeSelf);
			Assert.False(r.complete_canvas.activeSelf);
			Assert.Equal("You Killed Wrong Person", r.failed_text.text);
			Assert.Equal(1, PlayerPrefs.GetInt("failed_counter"));
			Assert.Equal(100, PlayerPrefs.GetInt("coins"));
		}

		[Fact]
		public void Level_8_stays_won_when_the_helicopter_arrives_after_the_target_died()
		{
			level_failed_complete r = Results();
			level_8_failed level = null;
			GameObject helicopter = null;
			Engine.Build(() =>
			{
				level = Box("zone", "Untagged", Vector3.zero, true).AddComponent<level_8_failed>();
				level.civil = new GameObject("target");
				// The helicopter, tagged helicoptor, starts 50 units above the trigger zone and is
				// moved into it only after the target has died.
				helicopter = Box("helicopter", "helicoptor", new Vector3(0, 50, 0));
			});
			Engine.Step();
			Object.Destroy(level.civil);
			Engine.Step();
			Engine.Step();   // level_8_failed writes "complete" after the results screen has looked this frame
			helicopter.transform.position = Vector3.zero;
			Engine.Run(1.2f);
			Assert.True(r.complete_canvas.activeSelf);
			Assert.False(r.failed_canvas.activeSelf);
		}
	}
}
