/*
 * Starts single level scripts and characters, either in scene 2 or in objects built on the spot,
 * and checks their timed behaviour by stepping the engine. Play stores a level number for a
 * returning user and loads scene 2. Engine.Build creates the objects a script expects, and Man
 * gives each character a Behaviour_AI, Animator, NavMeshAgent and DamageManager. Facts then
 * advance time past each scripted delay and read animator bools, agent speed, run flags, the fail
 * panel's reason and the enemy count. Several facts set EnemyCounter.instance.TotalEnemies
 * directly to drive scripts that react to it.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 20 to 26: characters and the level scripts, each started as Unity starts it on the objects
	/// it names, in scene 2 where it finds objects there by name or tag.</summary>
	public class LevelScriptsTests : Game
	{
		/// <summary>Scene 2 on stored level n for a returning user.</summary>
		static void Play(int level)
		{
			// Only the first tutorial flag is set. The level is stored as given, so Play(26) is
			// the stored level used with Level27Work, one below the mission number.
			PlayerPrefs.SetInt("user", 1);
			PlayerPrefs.SetInt("Tutorial_lvl1", 1);
			PlayerPrefs.SetInt("level_num", level);
			PlayerPrefs.SetInt("level_num1", level);
			Load(2);
		}

		/// <summary>A character as the levels hold them: Behaviour_AI with its Animator and NavMeshAgent, and hp.</summary>
		static Behaviour_AI Man(string name, Transform parent, float z = 20f)
		{
			var go = new GameObject(name);
			go.transform.SetParent(parent, false);
			// Characters stand z units ahead of their parent, 20 by default. The empty points
			// array gives Behaviour_AI no patrol route unless a fact sets one.
			go.transform.localPosition = new Vector3(0, 0, z);
			go.AddComponent<NavMeshAgent>();
			var ai = go.AddComponent<Behaviour_AI>();
			// The Animator is also assigned to ai.anim, since facts read both the animator bools
			// and anim.enabled.
			ai.anim = go.AddComponent<Animator>();
			ai.points = new Transform[0];
			go.AddComponent<DamageManager>();
			return ai;
		}

		static GameObject Obj(string name, bool active = true)
		{
			var go = new GameObject(name);
			go.SetActive(active);
			return go;
		}

		static bool Anim(GameObject g, string name) => g.GetComponent<Animator>().GetBool(name);
		static bool Anim(Component c, string name) => Anim(c.gameObject, name);
		/// <summary>
		/// Returns null while the fail panel is hidden, so a fact can assert that no failure has
		/// happened yet.
		/// </summary>
		static string FailReason() => Shown("Fail Panel") ? GameStat.instance.FailReason.text : null;

		[Fact]
		public void Characters_patrol_then_run_panic_and_halt_as_the_level_says()
		{
			Behaviour_AI walker = null, bystander = null;
			// The walker patrols between points at z = 2 and z = −2. Over 300 frames its z must go
			// past +1.4 and below −1.4, and its Walk bool must be set.
			Engine.Build(() =>
			{
				var level = new GameObject("Level").AddComponent<mission_initial_work>();
				walker = Man("Walker", level.transform, 0);
				walker.walk = true;
				walker.can_run = true;
				walker.points = new[] { Obj("P0").transform, Obj("P1").transform };
				walker.points[0].position = new Vector3(0, 0, 2);
				walker.points[1].position = new Vector3(0, 0, -2);
				bystander = Man("Bystander", level.transform);
				bystander.can_getscared = true;
			});
			float min = 0, max = 0;
			for (int i = 0; i < 300; i++)
			{
				Engine.Step();
				min = System.Math.Min(min, walker.transform.position.z);
				max = System.Math.Max(max, walker.transform.position.z);
			}
			Assert.True(max > 1.4f && min < -1.4f);
			Assert.True(Anim(walker, "Walk"));

			// run_fun makes runners run at agent speed 3, and panic_fun makes a scared character
			// nervous and stops it at speed 0 instead of running.
			mission_initial_work.instance.run_fun();
			mission_initial_work.instance.panic_fun();
			Assert.True(walker.run && Anim(walker, "Run") && !Anim(walker, "Walk"));
			Assert.Equal(3f, walker.GetComponent<NavMeshAgent>().speed);
			Assert.False(bystander.run);
			Assert.True(Anim(bystander, "Nervous"));
			Assert.Equal(0f, bystander.GetComponent<NavMeshAgent>().speed);

			// After halt_everyone and 4.1 s, the walker stays in place over the next second and
			// its animator is disabled.
			mission_initial_work.instance.halt_everyone();
			Engine.Run(4.1f);
			Vector3 at = walker.transform.position;
			Engine.Run(1f);
			Assert.Equal(at, walker.transform.position);
			Assert.False(walker.anim.enabled);
		}

		[Fact]
		public void A_spotted_sniper_is_shot_at_and_fails_and_a_bomb_countdown_fails_at_zero()
		{
			// With the level AI enabled on stored level 4, the warning shows within 1 s and the
			// fire button hides. 2.1 s later the fail overlay shows the killed reason.
			Play(4);
			Named("Levels").GetComponent<LevelAIScript>().enabled = true;
			Engine.Run(1f);
			Assert.Equal("你被发现", Named("Warning Text").GetComponent<Text>().text);
			Assert.False(Shown("Fire Button"));
			Engine.Run(2.1f);
			Assert.True(Shown("Fail Overlay"));
			Assert.Equal("你被杀了", FailReason());

			// On stored level 35, a Level36Work timer of 3 shows the bomb timer at 0:03 and counts
			// to 0:02 after 1.1 s. When it runs out, the level fails with the planted-bomb reason.
			Play(35);
			Level36Work bomb = null;
			Engine.Build(() =>
			{
				bomb = Obj("Level Script").AddComponent<Level36Work>();
				bomb.time = 3;
				bomb.TimeFlag = true;
			});
			Engine.Step();
			Assert.True(Shown("Bomb Timer"));
			Assert.Equal("0:03", Named("Time Text").GetComponent<Text>().text);
			Engine.Run(1.1f);
			Assert.Equal("0:02", Named("Time Text").GetComponent<Text>().text);
			Engine.Run(2.2f);
			Assert.Equal("Bomb is Planted on the building.", FailReason());
		}

		[Fact]
		public void Gunmen_drain_the_players_health_to_the_fail_panel_unless_the_mission_is_done()
		{
			// Runs the same setup twice. With ShotResult 0 the blue gunman drains health to zero
			// and fails the player; with 4 the mission counts as done, so health stays 100 and no
			// fail panel shows.
			foreach (int shotResult in new[] { 0, 4 })
			{
				Play(26);
				Gun.ShotResult = shotResult;
				Level27Work work = null;
				Behaviour_AI blue = null, grey = null;
				Engine.Build(() =>
				{
					var level = Obj("Level 27").AddComponent<mission_initial_work>();
					blue = Man("BlueShirt", level.transform);
					blue.can_shoot = true;
					blue.gun_mine = Obj("Blue Gun");
					Obj("Flash", false).transform.SetParent(blue.gun_mine.transform);
					grey = Man("GreyShirt", level.transform);
					grey.gameObject.AddComponent<DecreaseCounter>();
					work = Obj("script_obj").AddComponent<Level27Work>();
					work.BlueShirt = blue.gameObject;
					work.GreyShirt = grey.gameObject;
					work.BlueMuzzle = Obj("Blue Muzzle", false);
					work.GreyMuzzle = Obj("Grey Muzzle", false);
				});
				Engine.Run(2.1f);
				// The grey man is killed by zeroing his hp after 2.1 s. 2.1 s later the count
				// reads 2 and blue's Shoot bool is set.
				grey.GetComponent<DamageManager>().hp = 0;
				Engine.Run(2.1f);
				Assert.Equal(2, EnemyCounter.instance.TotalEnemies);
				Assert.True(Anim(blue, "Shoot"));
				Engine.Run(9f);
				if (shotResult == 0)
				{
					Assert.True(work.PlayerHealth <= 0);
					Assert.Equal("你被杀了", FailReason());
				}
				else
				{
					Assert.Equal(100f, work.PlayerHealth);
					Assert.Null(FailReason());
				}
			}

			// Mission 5's last two criminals open fire once and drain 0.2 a frame.
			Play(4);
			Level5Work five = null;
			Engine.Build(() =>
			{
				Obj("Criminal").AddComponent<Animator>().gameObject.tag = "Criminal";
				five = Obj("script_obj").AddComponent<Level5Work>();
			});
			Engine.Step();
			// Setting the count to 2 starts the criminals firing. After 1 s of sixty frames at 0.2
			// a frame, health is 100 − 0.2 × 60 = 88.
			EnemyCounter.instance.TotalEnemies = 2;
			Engine.Run(1f);
			Assert.Equal(100f - 0.2f * 60, five.PlayerHealth, 2);
			Assert.True(Anim(GameObject.FindGameObjectWithTag("Criminal"), "Shoot"));
		}

		[Fact]
		public void The_target_executes_the_civilian_and_the_level_fails_when_the_player_waits()
		{
			Play(44);
			Behaviour_AI target = null, civilian = null;
			Engine.Build(() =>
			{
				var level = Obj("Level 45").AddComponent<mission_initial_work>();
				target = Man("RealTarget", level.transform);
				civilian = Man("Civilian", level.transform, 22);
				var work = Obj("script_obj").AddComponent<Level45Work>();
				work.RealTarget = target.gameObject;
				work.civilian_to_die = civilian.gameObject;
				// With Time 1, after 1.1 s the target fires and the civilian dies and stops with
				// no failure yet. The lost-target failure shows after a further 5.1 s.
				work.Time = 1;
			});
			Engine.Run(1.1f);
			Assert.True(Anim(target, "Fire") && Anim(civilian, "Death"));
			Assert.Equal(0f, civilian.GetComponent<NavMeshAgent>().speed);
			Assert.Null(FailReason());
			Engine.Run(5.1f);
			Assert.Equal("你失去了目标", FailReason());
		}

		[Fact]
		public void Level_12s_target_gets_into_the_car_on_its_time_and_the_level_fails()
		{
			Play(11);
			GameObject path = null, target = null;
			Engine.Build(() =>
			{
				var work = Obj("script_obj").AddComponent<Level12FailDueToLostTarget>();
				work.Door = Obj("Door");
				work.Door.AddComponent<TweenRotation>().enabled = false;
				work.CarPath = path = Obj("Car Path", false);
				work.Target = target = Obj("Target");
				target.AddComponent<Animator>();
				// With Level12Time 1, after 1.1 s the car path is active and the target enters the
				// car. 6.1 s later the door tween plays in reverse and the level fails with the
				// lost-target reason.
				work.Level12Time = 1;
			});
			Engine.Run(1.1f);
			Assert.True(path.activeSelf && target.GetComponent<Animator>().GetBool("Entering Car"));
			Engine.Run(6.1f);
			Assert.True(Logged("TweenRotation: played in reverse on Door"));
			Assert.Equal("你失去了目标", FailReason());
		}

		[Fact]
		public void Assassins_run_in_waves_and_halt_when_no_enemy_is_left()
		{
			Play(29);
			var men = new Behaviour_AI[10];
			Engine.Build(() =>
			{
				var level = Obj("Level 30").AddComponent<mission_initial_work>();
				for (int i = 0; i < 10; i++) men[i] = Man("Assassin " + i, level.transform);
				var work = Obj("script_obj").AddComponent<Level30Work>();
				work.WhiteAssasin1 = men[0].gameObject; work.WhiteAssasin2 = men[1].gameObject;
				work.BlackAssasin1 = men[2].gameObject; work.BlackAssasin2 = men[3].gameObject;
				work.WhiteAssasin3 = men[4].gameObject; work.WhiteAssasin4 = men[5].gameObject; work.WhiteAssasin5 = men[6].gameObject;
				work.BlackAssasin3 = men[7].gameObject; work.BlackAssasin4 = men[8].gameObject; work.BlackAssasin5 = men[9].gameObject;
			});
			Engine.Run(1.1f);
			// A count of 4 starts the waves: man 3 runs but not man 4 after 1.1 s, and man 6 but
			// not man 7 after 2 s more. Man 9 runs after 5 s more. A count of 0 then halts all ten
			// within 4.2 s.
			EnemyCounter.instance.TotalEnemies = 4;
			Engine.Run(1.1f);
			Assert.True(men[3].run && !men[4].run);
			Engine.Run(2f);
			Assert.True(men[6].run && !men[7].run);
			Engine.Run(5f);
			Assert.True(men[9].run);
			EnemyCounter.instance.TotalEnemies = 0;
			Engine.Run(4.2f);
			Assert.All(men, m => Assert.False(m.anim.enabled));
		}

		[Fact]
		public void Level_35s_enemies_panic_at_three_left_and_run_at_the_last_one()
		{
			Play(34);
			Behaviour_AI green = null, black = null;
			Engine.Build(() =>
			{
				var level = Obj("Level 35").AddComponent<mission_initial_work>();
				green = Man("TargetGreen", level.transform);
				black = Man("TargetBlack", level.transform);
				black.tag = "Criminal";
				black.can_getscared = black.can_run = true;
				var work = Obj("script_obj").AddComponent<Level35Work>();
				work.TargetGreen = green.gameObject;
				work.TargetBlack = black.gameObject;
			});
			// After 2.1 s, a count of 3 sends green running and makes black nervous without
			// running. At 1, black runs as well.
			Engine.Run(2.1f);
			EnemyCounter.instance.TotalEnemies = 3;
			Engine.Step();
			Assert.True(green.run && Anim(black, "Nervous") && !black.run);
			EnemyCounter.instance.TotalEnemies = 1;
			Engine.Step();
			Assert.True(black.run);
		}

		[Fact]
		public void Killing_one_of_three_makes_the_others_nervous_and_sends_the_children_running()
		{
			Level21Work work = null;
			Engine.Build(() =>
			{
				work = Obj("script_obj").AddComponent<Level21Work>();
				work.Fat = Obj("Fat"); work.Black = Obj("Black"); work.Blue = Obj("Blue");
				work.Ch1 = Obj("Ch1"); work.Ch2 = Obj("Ch2");
				foreach (GameObject g in new[] { work.Fat, work.Black, work.Blue, work.Ch1, work.Ch2 }) g.AddComponent<Animator>();
				work.PathFor1Ch = Obj("Path For Children", false);
				// A fail time of 100 keeps the level from failing during the fact.
				work.TimeToFailLevel = 100;
			});
			Engine.Run(1.1f);
			Assert.False(work.PathFor1Ch.activeSelf);
			// Object.Destroy takes effect at the end of the frame, so two steps pass before the
			// other two turn nervous and the children run on the activated path.
			Object.Destroy(work.Fat);
			Engine.Step();
			Engine.Step();
			Assert.True(Anim(work.Black, "Nervous") && Anim(work.Blue, "Nervous"));
			Assert.True(Anim(work.Ch1, "Run") && Anim(work.Ch2, "Run") && work.PathFor1Ch.activeSelf);
		}

		[Fact]
		public void The_dog_stops_to_bark_and_the_target_picks_up_the_bag_and_walks_off()
		{
			Level3Work work = null;
			Behaviour_AI target = null;
			MyTween tween = null;
			Engine.Build(() =>
			{
				tween = Obj("Tween").AddComponent<MyTween>();
				tween.to = new Vector3(0, 0, 10);
				var level = Obj("Level 3").AddComponent<mission_initial_work>();
				work = Obj("script_obj").AddComponent<Level3Work>();
				Behaviour_AI dogWalker = Man("Dog Walker", level.transform);
				work.Dog = Obj("Dog");
				work.Dog.transform.SetParent(dogWalker.transform, false);
				work.Dog.AddComponent<Animator>();
				work.Dog.AddComponent<AudioSource>().enabled = false;
				// With dog_stoping_time 2, by about 2.1 s the dog barks, its audio is on and the
				// real bag replaces the dog's bag. 0.5 s later the target and the passer-by walk.
				work.dog_stoping_time = 2;
				work.DogsBag = Obj("Dogs Bag");
				work.RealBag = Obj("Real Bag", false);
				work.RealBag2 = Obj("Real Bag 2", false);
				target = Man("RealTarget", level.transform, 25);
				target.tag = "Civilian";
				target.gameObject.AddComponent<BoxCollider>().enabled = false;
				target.gameObject.AddComponent<FailDueToInnocentKill>();
				target.gameObject.AddComponent<DecreaseCounter>().enabled = false;
				work.RealTarget = target.gameObject;
				work.pasive_Target2 = Man("Passer-by", level.transform, 26).gameObject;
			});
			Engine.Run(1f);
			Assert.True(Anim(work.Dog, "Run") && work.Dog.transform.parent.GetComponent<Behaviour_AI>().walk);
			Engine.Run(1.1f);
			Assert.True(Anim(work.Dog, "Barking") && work.Dog.GetComponent<AudioSource>().enabled);
			Assert.True(work.RealBag.activeSelf && !work.DogsBag.activeSelf);
			Engine.Run(0.5f);
			Assert.True(target.walk && Anim(work.pasive_Target2.GetComponent<Behaviour_AI>(), "Walk"));
			// After 6.5 s more, the target picks up the bag, is retagged floor and switches from
			// innocent to counted enemy. 3 s later it walks on with the second bag, the dog runs
			// again and the tween has reached z = 10.
			Engine.Run(6.5f);
			Assert.True(Anim(target, "Pick") && target.CompareTag("floor"));
			Assert.True(target.GetComponent<DecreaseCounter>().enabled && !target.GetComponent<FailDueToInnocentKill>().enabled);
			Engine.Run(3f);
			Assert.True(work.RealBag2.activeSelf && !work.RealBag.activeSelf);
			Assert.True(Anim(target, "Walk") && !Anim(target, "Pick"));
			Assert.True(Anim(work.Dog, "Run") && !Anim(work.Dog, "Barking"));
			Assert.Equal(10f, tween.transform.position.z, 2);
		}

		[Fact]
		public void Swipes_play_the_gun_clips_each_direction_once_until_the_opposite()
		{
			Animation gun = null;
			Engine.Build(() =>
			{
				var swipe = Obj("Swipe").AddComponent<SwipeDetector>();
				gun = Obj("Gun").AddComponent<Animation>();
				swipe.Gun = gun.gameObject;
				swipe.FPSMain = Obj("FPS Main").transform;
				swipe.FPSMain.eulerAngles = new Vector3(0, 180, 0);
			});
			// A swipe is a touch begun at (600, 300) and moved by (dx, dy) one frame later.
			void Swipe(float dx, float dy)
			{
				Input.AddTouch(new Touch { phase = TouchPhase.Began, position = new Vector2(600, 300) });
				Engine.Step();
				Input.AddTouch(new Touch { phase = TouchPhase.Moved, position = new Vector2(600 + dx, 300 + dy) });
				Engine.Step();
			}
			// An upward swipe plays Gun Up, and repeating the same direction plays nothing. Left
			// and then down each play their own clip.
			Swipe(0, 100);
			Assert.True(gun.IsPlaying("Gun Up"));
			Engine.Run(1.1f);
			Swipe(0, 100);
			Assert.False(gun.isPlaying);
			Swipe(-100, 0);
			Assert.True(gun.IsPlaying("Gun Left"));
			Swipe(0, -100);
			Assert.True(gun.IsPlaying("Gun Down"));
			// A second finger (a button) put down below the swiping one, which moves on a little: no swipe.
			Engine.Run(1.1f);
			Input.AddTouch(new Touch { phase = TouchPhase.Began, position = new Vector2(600, 300) });
			Engine.Step();
			// The second touch, fingerId 1, starts 200 pixels lower while the first moves only 10
			// pixels to the right.
			Input.AddTouch(new Touch { fingerId = 1, phase = TouchPhase.Began, position = new Vector2(600, 100) });
			Input.AddTouch(new Touch { phase = TouchPhase.Moved, position = new Vector2(610, 300) });
			Engine.Step();
			Assert.False(gun.isPlaying);
		}
	}
}
