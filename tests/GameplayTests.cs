/*
 * Drives whole missions in scene 2 through the engine stepper. Each fact seeds PlayerPrefs, loads
 * the scene with Open and dismisses the briefing with Play. It then zooms, aims the main camera
 * and presses Fire1, advancing time with Engine.Step or Engine.Run before checking shown objects,
 * component fields, static counters and stored prefs. Prefs such as the gun index or coins are
 * written before Open, so they are already in place when scene 2 loads. Static results such as
 * Gun.ShotResult and Gun.HeadshotCounter are read right after the frames a shot needs.
 */
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 10 to 19: a mission in the example's scene 2, "MyLevels", from the briefing to the result.</summary>
	public class GameplayTests : Game
	{
		/// <summary>Opens mission n (one-based) for a returning user (tutorials done) or a new one.</summary>
		internal static void Open(int n, bool returning = true)
		{
			// One flag marks the user and all three tutorials as done (1) or not done (0), so a
			// returning user skips every tutorial step. Job18 passes false to get the
			// first-mission tutorial.
			int done = returning ? 1 : 0;
			PlayerPrefs.SetInt("user", done);
			PlayerPrefs.SetInt("Tutorial_lvl1", done);
			PlayerPrefs.SetInt("Tutorial_lvl2", done);
			PlayerPrefs.SetInt("Tutorial_lvl3", done);
			// Both level keys are stored zero-based: Open(3) stores 2, and the briefing then shows
			// mission 3, as Job10 checks.
			PlayerPrefs.SetInt("level_num", n - 1);
			PlayerPrefs.SetInt("level_num1", n - 1);
			// Scene 2 is loaded last, after every pref above is written, so the scene starts from
			// these values.
			Load(2);
		}

		/// <summary>Closes the briefing and waits for the controls.</summary>
		internal static void Play()
		{
			// Invokes briefing_panel_off on the MissionBriefing object. The 1.1 s run that follows
			// passes before any fact checks or presses the controls.
			Tap("MissionBriefing", "briefing_panel_off");
			Engine.Run(1.1f);
		}

		/// <summary>
		/// Targets are named "Target " plus the mission number. The null-conditional turns a
		/// removed target into null, which Job13 and Job14 assert once the body is gone; Head and
		/// Hp would throw on it.
		/// </summary>
		static Transform Target(int n) => GameObject.Find("Target " + n)?.transform;
		/// <summary>
		/// Child 0 is the head hitbox. Job13 shoots it for triple damage, while the mission 5 fact
		/// shoots child 1 for a body wound.
		/// </summary>
		internal static Vector3 Head(int n) => Target(n).GetChild(0).position;
		internal static int Hp(int n) => Target(n).GetComponent<DamageManager>().hp;

		internal static void Shoot(Vector3 at)
		{
			// Aims by turning the main camera toward the point, then presses Fire1 through
			// CF2Input and steps one frame so the press is handled.
			Camera.main.transform.LookAt(at);
			CF2Input.PressButton("Fire1");
			Engine.Step();
		}

		/// <summary>
		/// Counts live bullet clones by their exact name across all engine objects. This lets Job12
		/// see one bullet per shot, and then see the count fall back to 1 once the earlier clones
		/// are gone.
		/// </summary>
		static int Bullets() => System.Linq.Enumerable.Count(Engine.Objects(), g => g.name == "AS_Bullet 2(Clone)");

		internal static void Zoom(float value)
		{
			// Moves the on-screen Zoom Slider through the host and fails the fact if the slider
			// can't be moved. The 0.3 s run lets the zoom take effect.
			Assert.True(Example.Host.Slide("Zoom Slider", value));
			Engine.Run(0.3f);
		}

		[Fact]
		public void Job10_briefing_places_the_level_types_it_and_closing_it_starts_play()
		{
			// On mission 3, the briefing panel and level prefab are up, while the main camera
			// stays hidden until play starts.
			Open(3);
			Assert.True(Shown("Briefing Panel"));
			Assert.True(Shown("Level 3(Clone)"));
			Assert.False(Shown("Main Camera"));
			Assert.Equal("关卡 03", Named("Mission Number").GetComponent<Text>().text);
			// Right after loading, the short briefing has typed fewer than ten characters. 2.1 s
			// later the whole text is there, with each letter of the highlighted word wrapped in
			// its own colour tag.
			string typed = Named("Short Briefing").GetComponent<Text>().text;
			Assert.True(typed.Length < 10);
			Engine.Run(2.1f);
			Assert.Equal("Mission 3: take out the <color=#FF0000>t</color><color=#FF0000>a</color><color=#FF0000>r</color><color=#FF0000>g</color><color=#FF0000>e</color><color=#FF0000>t</color>.",
				Named("Short Briefing").GetComponent<Text>().text);
			// The level start is flagged and logged under a versioned event name while the
			// briefing is still shown.
			Assert.True(mission_initial_work.instance.disable_enable_bool);
			Assert.True(Logged("Level_3_Start_v45"));

			// Closing the briefing shows the camera, pause button, zoom slider and the target's
			// indicator, and clears briefing_bool.
			Play();
			Assert.False(Shown("Briefing Panel"));
			Assert.True(Shown("Main Camera"));
			Assert.True(Shown("Pause Button"));
			Assert.True(Shown("Zoom Slider"));
			Assert.True(Shown("Indicator 3"));
			Assert.False(mission_briefing_script.instance.briefing_bool);
		}

		[Fact]
		public void Job11_zoom_is_capped_by_the_gun_and_shows_the_scope()
		{
			// Gun index 1 is stored before loading; with it, the zoom slider tops out at 5.
			PlayerPrefs.SetInt("gun", 1);
			Open(3);
			Play();
			Assert.Equal(5f, Named("Zoom Slider").GetComponent<Slider>().maxValue);
			// At slider value 1.5 the zoom text reads 2x, the scope image shows and the gun
			// model's renderer is off. Sliding back to 0 undoes all three.
			Zoom(1.5f);
			Gun gun = Named("Gun").GetComponent<Gun>();
			Assert.True(gun.Zooming);
			Assert.True(gun.HideGunWhileZooming);
			Assert.True(Shown("Zoom Image"));
			Assert.False(Named("Gun Model").GetComponent<MeshRenderer>().enabled);
			Assert.Equal("2x", Named("Zooming Text").GetComponent<Text>().text);
			Zoom(0f);
			Assert.False(gun.Zooming);
			Assert.False(Shown("Zoom Image"));
			Assert.True(Named("Gun Model").GetComponent<MeshRenderer>().enabled);
		}

		[Fact]
		public void Job12_each_shot_hides_a_bullet_and_a_spent_magazine_reloads()
		{
			// With GunMagazine1 at 1, gun 0 holds three rounds (NumOfBullets 3). That is one more
			// than the two icons it shows without that pref in the last Job12 fact.
			PlayerPrefs.SetInt("gun", 0);
			PlayerPrefs.SetInt("GunMagazine1", 1);
			Open(3);
			Play();
			Zoom(1f);
			Assert.Equal(3, PlayerPrefs.GetInt("NumOfBullets"));
			// Aiming up at the sky makes every shot a miss, so only ammo, bullets and reload are
			// under test.
			Vector3 sky = new Vector3(0, 50, 30);
			Shoot(sky);
			// Icons empty from the highest index: the first shot hides icon 2 and the third hides
			// icon 0.
			Assert.False(Shown("Bullet Icon 2"));
			Assert.Equal(1, Bullets());
			// A shot that hits nobody gives the sniper away.
			Assert.True(Named("Levels").GetComponent<LevelAIScript>().enabled);
			Shoot(sky);
			Shoot(sky);
			Assert.False(Shown("Bullet Icon 0"));
			// With the magazine spent, the fire button hides and gun 0 plays Reload. A fourth shot
			// during the reload spawns no bullet, so the count stays at 3.
			Assert.False(Shown("Fire Button"));
			Assert.True(Named("Gun 0").GetComponent<Animation>().IsPlaying("Reload"));
			Shoot(sky);
			Assert.Equal(3, Bullets());
			// 3.6 s covers the reload: all three icons and the fire button return. The earlier
			// bullet clones are gone, so the next shot counts 1 again.
			Engine.Run(3.6f);
			Assert.True(Shown("Bullet Icon 0") && Shown("Bullet Icon 1") && Shown("Bullet Icon 2"));
			Assert.True(Shown("Fire Button"));
			Shoot(sky);
			Assert.Equal(1, Bullets());
			Assert.False(Shown("Bullet Icon 2"));
		}

		[Fact]
		public void Job13_a_head_shot_deals_triple_damage_and_kills()
		{
			// Mission 9 counts two enemies, so its one target is not the last: an ordinary bullet, no kill-cam.
			Open(9);
			Play();
			Zoom(1f);
			// A head shot on target 9 takes hp from 200 to 200 − 3 × 100 = −100. ShotResult 2 and
			// the head-shot counter mark it, and the victim's name and 200 points are stored.
			Shoot(Head(9));
			Engine.Run(0.2f);
			Assert.Equal(200 - 3 * 100, Hp(9));
			Assert.True(Hit_Head.head_shot);
			Assert.Equal(2, Gun.ShotResult);
			Assert.Equal(1, Gun.HeadshotCounter);
			Assert.Equal("Target 9", PlayerPrefs.GetString("person"));
			Assert.Equal(200, PlayerPrefs.GetInt("total_score"));
			// Mission 9 counts two enemies, so one is left after this kill.
			Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
			Assert.True(Target(9).GetComponent<Animator>().GetBool("Die"));
			// Half a second after the Die bool is set, the body is removed and the gun is live
			// again.
			Engine.Run(0.5f);
			Assert.Null(Target(9));
			Assert.True(Gun.Active);
		}

		[Fact]
		public void Job14_the_final_shot_flies_the_kill_cam_into_the_target()
		{
			// Mission 1's single target is the last enemy, so the shot takes the kill-cam path
			// instead of an ordinary hit.
			Open(1);
			Play();
			Zoom(1f);
			DamageManager target = Target(1).GetComponent<DamageManager>();
			// This shot is aimed half a unit below the head. One frame later, ShotResult is 4, the
			// gun is off, time runs at 0.3 and the gun view camera is disabled, while hp is still
			// untouched at 100.
			Shoot(Head(1) + new Vector3(0, -0.5f, 0));
			Engine.Step();
			Assert.Equal(4, Gun.ShotResult);
			Assert.False(Gun.Active);
			Assert.Equal(0.3f, Time.timeScale);
			Assert.False(Named("GunView").GetComponent<Camera>().enabled);
			Assert.Equal(100, target.hp);
			// Within 3 s the impact shows and the target is removed. The bullet camera then shakes
			// instead of following.
			Engine.Run(3f);
			Assert.True(Shown("Impact"));
			// The body hitbox (100), then the kill-cam's own blow on a "floor" target (100).
			Assert.Equal(-100, target.hp);
			Assert.Null(Target(1));
			Assert.True(Named("Bullet Camera").GetComponent<CameraShake>().enabled);
			Assert.False(Named("Bullet Camera").GetComponent<bullet_follow_camera>().enabled);
			// After another 3 s, time scale is back to 1, the end-of-level audio source is on and
			// no enemies remain.
			Engine.Run(3f);
			Assert.Equal(1f, Time.timeScale);
			Assert.True(Named("Weltarex Script").GetComponent<AudioSource>().enabled);
			Assert.Equal(0, EnemyCounter.instance.TotalEnemies);
		}

		[Fact]
		public void Job15_killing_an_innocent_fails_the_mission_with_its_reason()
		{
			Open(3);
			Play();
			Zoom(1f);
			// As Level3Work does before the pickup: the character counts as an innocent.
			Target(3).GetComponent<DecreaseCounter>().enabled = false;
			Target(3).gameObject.AddComponent<FailDueToInnocentKill>();
			// The head shot gives ShotResult 1 and leaves the enemy count at 1. The fail panel is
			// not yet up after 0.2 s; within another 4 s it shows the innocent-kill reason, the
			// control canvas is off and no complete panel shows.
			Shoot(Head(3));
			Engine.Run(0.2f);
			Assert.Equal(1, Gun.ShotResult);
			Assert.True(Gun.Active);
			Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
			Assert.False(Shown("Fail Panel"));
			Engine.Run(4f);
			Assert.True(Shown("Fail Panel"));
			Assert.Equal("你杀了一个无辜的人.", Named("Fail Reason").GetComponent<Text>().text);
			Assert.False(Named("CF2-Canvas").GetComponent<Canvas>().enabled);
			Assert.False(Shown("Complete Panel"));
		}

		[Fact]
		public void Job15_a_score_mission_completes_once_the_score_is_reached()
		{
			// Mission 9 is switched to a score goal of 200 before play. One head shot scores 200
			// and takes the kill-cam path (ShotResult 4) even though one enemy remains, and the
			// complete panel follows.
			Open(9);
			mission_initial_work.instance.score_based_level_check = true;
			mission_initial_work.instance.score_required_val = 200;
			Play();
			Zoom(1f);
			Shoot(Head(9));
			Assert.Equal(4, Gun.ShotResult);
			Engine.Run(8f);
			Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
			Assert.True(DecreaseCounter.score_complete_check);
			Assert.True(Shown("Complete Panel"));
		}

		[Fact]
		public void Job16_the_complete_panel_pays_the_reward_and_next_returns_to_the_menu()
		{
			// Starting from 1000 coins with two levels complete, finishing mission 3 raises
			// level_complete to 3 and pays the 800 total, giving 1000 + 800 = 1800.
			PlayerPrefs.SetInt("coins", 1000);
			PlayerPrefs.SetInt("level_complete", 2);
			Open(3);
			Play();
			Zoom(1f);
			Shoot(Head(3));
			Engine.Run(8f);
			Assert.True(Shown("Complete Panel"));
			Assert.Equal(3, PlayerPrefs.GetInt("level_complete"));
			// Mission reward 600, one kill 100, one head shot 100.
			Assert.Equal("800", Named("Total Reward").GetComponent<Text>().text);
			Assert.Equal(1800, PlayerPrefs.GetInt("coins"));
			// The reward row and buttons show after a further 3 s. NextButton then leaves for the
			// menu scene.
			Engine.Run(3f);
			Assert.True(Shown("Total Reward Row") && Shown("Next Button") && Shown("Restart Button"));
			Tap("Weltarex Script", "NextButton");
			Assert.Equal("Menu Scene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void Job17_pause_resume_restart_and_home()
		{
			Open(3);
			Play();
			// Escape opens the pause panel within one frame, hides the control canvas and stops
			// indicator tracking.
			Input.PressKey(KeyCode.Escape);
			Engine.Step();
			Assert.True(Shown("Pause Panel"));
			Assert.False(Named("CF2-Canvas").GetComponent<Canvas>().enabled);
			Assert.True(Logged("IndicatorViewer: tracking stopped"));
			// Play stops behind the pause menu.
			Assert.Equal(0f, Time.timeScale);
			Engine.Run(0.2f);
			// Escape held for a third of a second resumes once.
			for (int i = 0; i < 20; i++) { Input.PressKey(KeyCode.Escape); Engine.Step(); }
			Engine.Step();
			Assert.False(Shown("Pause Panel"));
			Assert.Equal(1f, Time.timeScale);
			// The on-screen Pause button sets PauseFlag. A second press 0.2 s later clears it and
			// brings the control canvas back.
			CF2Input.PressButton("Pause");
			Engine.Step();
			Assert.True(pause_game.instance.PauseFlag);
			Engine.Run(0.2f);
			CF2Input.PressButton("Pause");
			Engine.Step();
			Assert.True(Named("CF2-Canvas").GetComponent<Canvas>().enabled);
			Assert.False(pause_game.instance.PauseFlag);

			// restart_level counts one try and returns to the briefing. load_home, tapped after
			// play, goes back to the menu scene.
			Tap("Canvas Of Panels", "restart_level");
			Assert.Equal(1, PlayerPrefs.GetInt("try_counter"));
			Assert.True(Shown("Briefing Panel"));
			Play();
			Tap("Canvas Of Panels", "load_home");
			Assert.Equal("Menu Scene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void Job18_the_first_mission_teaches_zoom_aim_and_fire_and_then_counts_as_done()
		{
			// Another mission zoomed past half runs no tutorial step.
			Open(2, returning: false);
			Play();
			Zoom(1f);
			Engine.Run(0.2f);
			Assert.False(Logged("Level_1_aim_v45"));

			// The first mission for a new user hides pause, zoom and indicator and enables
			// TutorialLevel on MissionBriefing. After 1.5 s only the zoom slider appears, capped
			// at 1.
			Open(1, returning: false);
			Play();
			Assert.False(Shown("Pause Button"));
			Assert.False(Shown("Zoom Slider"));
			Assert.False(Shown("Indicator 1"));
			Assert.True(Named("MissionBriefing").GetComponent<TutorialLevel>().enabled);
			Engine.Run(1.5f);
			Assert.True(Shown("Zoom Slider"));
			Assert.Equal(1f, Named("Zoom Slider").GetComponent<Slider>().maxValue);
			// Zooming fully shows the target's indicator and logs the aim step.
			Zoom(1f);
			Engine.Run(0.2f);
			Assert.True(Shown("Indicator 1"));
			Assert.True(Logged("Level_1_aim_v45"));
			// The tutorial moves on once the aim rests on the target's own collider (its legs).
			Camera.main.transform.LookAt(Target(1).position + new Vector3(0, 0.4f, 0));
			// Holding the aim there for 0.1 s shows the fire button and logs the shoot step.
			Engine.Run(0.1f);
			Assert.True(Shown("Fire Button"));
			Assert.True(Logged("Level_1_shoot_v45"));
			// Finishing the mission stores user, Tutorial_lvl1 and Tutorial as 1 and logs
			// completion.
			Shoot(Head(1));
			Engine.Run(8f);
			Assert.True(Shown("Complete Panel"));
			Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_lvl1"));
			Assert.Equal(1, PlayerPrefs.GetInt("user"));
			Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
			Assert.True(Logged("Level_1_complete_v45"));
		}

		[Fact]
		public void Job19_holding_breath_drains_the_meter_steadies_the_aim_and_slows_time()
		{
			Open(3);
			Play();
			// The Stealth Button image serves as the breath meter and starts full.
			Image meter = Named("Stealth Button").GetComponent<Image>();
			Transform player = Named("Player").transform;
			Assert.Equal(1f, meter.fillAmount);
			// Holding P halves the time scale and drains the meter. Over the next 2 s the player's
			// rotation stays put to three decimal places.
			CF2Input.PressKey(KeyCode.P);
			Engine.Run(0.5f);
			Assert.Equal(0.5f, Time.timeScale);
			Assert.True(meter.fillAmount < 1f);
			Vector3 held = player.eulerAngles;
			Engine.Run(2f);
			Assert.Equal(0f, Vector3.Distance(held, player.eulerAngles), 3);
			// After 3 s more, the meter is below 0.2, time runs at full speed again and the
			// player's rotation changes once more.
			Engine.Run(3f);
			Assert.Equal(1f, Time.timeScale);
			Assert.True(meter.fillAmount < 0.2f);
			Vector3 breathing = player.eulerAngles;
			Engine.Run(1f);
			Assert.NotEqual(breathing, player.eulerAngles);
		}

		[Fact]
		public void Job12_gun_0_starts_with_as_many_ammo_icons_as_its_magazine_holds()
		{
			// Without GunMagazine1 set, gun 0 shows icons 0 and 1 only, already during the
			// briefing.
			PlayerPrefs.SetInt("gun", 0);
			Open(3);
			Engine.Run(1.1f);
			Assert.True(Shown("Bullet Icon 0") && Shown("Bullet Icon 1"));
			Assert.False(Shown("Bullet Icon 2") || Shown("Bullet Icon 3"));
		}

		[Fact]
		public void Job13_mission_5_falls_to_three_kills_a_body_hit_only_wounds()
		{
			// Mission 5 has three targets. A body hit on the first (child 1) leaves it at 100 hp
			// with no score; a head shot on each then clears all three for 3 × 200 = 600.
			PlayerPrefs.SetInt("gun", 1);
			Open(5);
			Play();
			Zoom(1f);
			Transform[] targets = { Target(5), GameObject.Find("Target 5-2").transform, GameObject.Find("Target 5-3").transform };
			Shoot(targets[0].GetChild(1).position);
			Engine.Run(0.2f);
			Assert.Equal(100, targets[0].GetComponent<DamageManager>().hp);
			Assert.Equal(0, PlayerPrefs.GetInt("total_score"));
			foreach (Transform t in targets)
			{
				Shoot(t.GetChild(0).position);
				Engine.Run(0.2f);
			}
			Engine.Run(8f);
			Assert.Equal(0, EnemyCounter.instance.TotalEnemies);
			Assert.True(Shown("Complete Panel"));
			Assert.Equal(600, PlayerPrefs.GetInt("total_score"));
		}

		[Fact]
		public void Job15_a_headshot_and_running_mission_completes_with_more_headshots_than_asked()
		{
			PlayerPrefs.SetInt("gun", 1);
			Open(5);
			// Head-shot and running-kill goals are switched on with head_shot_range set to 2.
			// Three head shots are more than that, and the mission still completes.
			mission_initial_work.instance.headshot = mission_initial_work.instance.running_killing = true;
			mission_initial_work.instance.head_shot_range = 2;
			Play();
			Zoom(1f);
			foreach (string t in new[] { "Target 5", "Target 5-2", "Target 5-3" })
			{
				Shoot(GameObject.Find(t).transform.GetChild(0).position);
				Engine.Run(0.2f);
			}
			Engine.Run(8f);
			Assert.Equal(3, Gun.HeadshotCounter);
			Assert.True(Shown("Complete Panel"));
		}

		[Fact]
		public void Job15_shooting_the_bystander_fails_the_mission()
		{
			Open(5);
			Play();
			Zoom(1f);
			// Hitting the bystander's first child fails the mission within 4.5 s and leaves all
			// three enemies counted.
			Shoot(GameObject.Find("Bystander 5").transform.GetChild(0).position);
			Engine.Run(4.5f);
			Assert.True(Shown("Fail Panel"));
			Assert.Equal(3, EnemyCounter.instance.TotalEnemies);
		}

		[Fact]
		public void Job13_a_second_shot_before_the_bullet_lands_pays_the_kill_once()
		{
			Open(9);
			Play();
			Zoom(1f);
			// The second shot follows 0.05 s after the first, before that bullet lands.
			// body_shot_score stays 100 and total_score 200, so the kill is paid once.
			Shoot(Head(9));
			Engine.Run(0.05f);
			Shoot(Head(9));
			Engine.Run(0.2f);
			Assert.Equal(100, PlayerPrefs.GetInt("body_shot_score"));
			Assert.Equal(200, PlayerPrefs.GetInt("total_score"));
		}

		[Fact]
		public void Job13_a_target_hit_as_the_shot_bomb_blows_leaves_the_mission_failed()
		{
			Open(9);
			Play();
			Zoom(1f);
			// At returns the point that lies distance units from the camera, turned angle degrees
			// about the vertical axis.
			Vector3 eye = Camera.main.transform.position;
			Vector3 At(float angle, float distance) => eye + Quaternion.Euler(0, angle, 0) * Vector3.forward * distance;
			// The bomb and the man are built inactive, given their scripts, then switched on
			// together and stepped once before any shot.
			GameObject bomb = Example.Host.Obj<BoxCollider>("Bomb", null, false).gameObject;
			// The bomb sits at −30° and 57.5 units, the man's head at −40° and 27.5 units. The
			// bomb is shot first and the head 0.08 s later; the bomb hit then counts one failure
			// and no try.
			bomb.transform.position = At(-30, 57.5f);
			bomb.AddComponent<level_12_failed>();
			GameObject man = Example.Host.Obj("Man", null, false);
			man.AddComponent<DamageManager>();
			GameObject head = Example.Host.Obj<SphereCollider>("Man Head", man.transform).gameObject;
			head.AddComponent<level_12_failed1>();
			head.transform.position = At(-40, 27.5f);
			bomb.SetActive(true);
			man.SetActive(true);
			Engine.Step();
			// The far bomb's bullet and the near target's, fired 0.1 s later, land in the same frame.
			Shoot(bomb.transform.position);
			Engine.Run(0.08f);
			Shoot(head.transform.position);
			Engine.Run(2f);
			Assert.True(level_12_failed.hit_bomb);
			Assert.Equal(1, PlayerPrefs.GetInt("failed_counter"));
			Assert.Equal(0, PlayerPrefs.GetInt("try_counter"));
		}

		[Fact]
		public void Job13_a_damage_manager_1_character_is_hit_counted_and_removed()
		{
			Open(9);
			Play();
			Zoom(1f);
			// A man with damage_manager_1, DecreaseCounter and a hit_body_1 box 1.2 up is added to
			// level 9. One hit pays 100 body-shot points, lowers the count to one and leaves the
			// level AI off, and he is removed within 0.5 s.
			GameObject man = Example.Host.Obj("Man 1", GameObject.Find("Level 9(Clone)").transform, false);
			man.transform.position = new Vector3(-3, 0, 20);
			man.AddComponent<damage_manager_1>();
			man.AddComponent<DecreaseCounter>();
			Example.Host.Obj<BoxCollider>("Man 1 Body", man.transform).gameObject.AddComponent<hit_body_1>().transform.localPosition = new Vector3(0, 1.2f, 0);
			man.SetActive(true);
			Shoot(man.transform.GetChild(0).position);
			Engine.Run(0.2f);
			Assert.False(Named("Levels").GetComponent<LevelAIScript>().enabled);
			Assert.Equal(100, PlayerPrefs.GetInt("body_shot_score"));
			Assert.Equal(1, EnemyCounter.instance.TotalEnemies);
			Engine.Run(0.5f);
			Assert.Null(GameObject.Find("Man 1"));
		}

		[Fact]
		public void Job16_scene_2s_own_ads_manager_pays_the_double_reward()
		{
			Open(3);
			Play();
			Zoom(1f);
			Shoot(Head(3));
			Engine.Run(8f);
			// Coins are read after the complete panel has already paid the mission reward.
			int coins = PlayerPrefs.GetInt("coins");
			// Only a watched video pays: its answers and the hidden panel's button refuse a typed tap.
			Assert.False(Example.Host.Tap("Collect Button", null));
			Assert.False(Example.Host.Tap("Weltarex Script", "AddCoinsToReward_complete_panel"));
			Assert.False(Example.Host.Tap("Weltarex Script", "skip_level_reward_return"));
			// Only after double_rewrd_ad_function shows the reward panel does Collect add the 800
			// again. A later GetReward tap is refused and the coins stay the same.
			Tap("Weltarex Script", "double_rewrd_ad_function");
			Assert.True(Shown("Reward Panel"));
			Tap("Collect Button", null);
			Assert.Equal(coins + 800, PlayerPrefs.GetInt("coins"));
			Assert.False(Example.Host.Tap("ads_manager", "GetReward"));
			Assert.Equal(coins + 800, PlayerPrefs.GetInt("coins"));
		}

		[Fact]
		public void Job10_the_briefing_and_tutorial_typewriters_type_their_texts_out()
		{
			// level_num 1 selects the second entry of AnimatedText2's statements. AnimatedText3 is
			// only checked for the opening of its typed text.
			PlayerPrefs.SetInt("level_num", 1);
			GameObject box = Example.Host.Obj("Box", null, false);
			Text short_text = Example.Host.Obj<Text>("Short", box.transform);
			var two = box.AddComponent<AnimatedText2>();
			two.MissionStateMent = new[] { "", "Go <color=#FF0000>now</color>" };
			two.text_short_desp = short_text;
			var three = box.AddComponent<AnimatedText3>();
			three.MissionStateMent = new string[49];
			three.mission_briefing = Example.Host.Obj<Text>("Long", box.transform).gameObject;
			Text tip = Example.Host.Obj<Text>("Tip", box.transform, false);
			tip.text = "Zoom in";
			tip.gameObject.AddComponent<UITextTypeWriter>();
			box.SetActive(true);
			tip.gameObject.SetActive(true);
			Engine.Step();
			// One frame in, each typewriter has typed only a few characters. After 4 s the short
			// text and the tip are complete.
			Assert.True(short_text.text.Length < 4 && tip.text.Length < 3);
			Engine.Run(4f);
			Assert.Equal("Go <color=#FF0000>n</color><color=#FF0000>o</color><color=#FF0000>w</color>", short_text.text);
			Assert.Equal("Zoom in", tip.text);
			Assert.StartsWith("<color=#FF0000>戴</color><color=#FF0000>帽</color>", three.text_desp.text);
		}
	}
}
