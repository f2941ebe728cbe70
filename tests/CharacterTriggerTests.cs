/*
 * Builds small scenes of characters, detectors and trigger zones inside Engine.Build, using the
 * Box, Child and Soldier builders of OlderScreensTests. It then runs the engine and reads
 * NavMeshAgent speed, destination and enabled state, or Animator bools. The last test instead
 * opens mission 3 through GameplayTests and adds a trigger zone where the shot lands.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;
using static Tests.OlderScreensTests;

namespace Tests
{
	/// <summary>Jobs 24 and 28: characters alerted by their detectors, halting to fire, and trigger zones that an
	/// ordinary shot flies through, laid out as a level holds them.</summary>
	public class CharacterTriggerTests : Game
	{
		[Fact]
		public void Enemy_2_under_a_DetectAndAlert1_that_sights_a_Terrorist_chases_it()
		{
			// These are assigned inside the Build callback so the assertions can read them
			// afterwards.
			Transform terrorist = null;
			NavMeshAgent agent = null;
			Engine.Build(() =>
			{
				Box("player", "Player", new Vector3(0, 0, -50));
				terrorist = Box("terrorist", "Terrorist", new Vector3(0, 0, 150)).transform;
				var guard = new GameObject("guard");
				agent = guard.AddComponent<NavMeshAgent>();
				guard.AddComponent<Animator>();
				guard.AddComponent<Enemy_2>().WalkingPoint = new[] { guard.transform };
				GameObject eye = Child(guard, "eye");
				eye.transform.localPosition = new Vector3(0, 0, 3);
				// The eye sits 3 units ahead of the guard, and a reach of 200 covers the terrorist
				// at z 150.
				eye.AddComponent<DetectAndAlert1>().distance = 200;
			});
			Engine.Run(0.5f);
			Assert.Equal(4f, agent.speed);
			Assert.Equal(terrorist.position, agent.destination);
		}

		[Fact]
		public void An_alerted_Enemy_within_120_units_halts_to_fire()
		{
			Enemy e = null;
			Engine.Build(() =>
			{
				// The player is 100 units along z from the soldier at the origin, inside the
				// 120-unit range the test names.
				Box("player", "Player", new Vector3(0, 0, 100));
				new GameObject("aim") { tag = "Hit" };
				e = Soldier(Vector3.zero);
			});
			Engine.Step();
			e.AlertEnemy();
			Engine.Run(0.1f);
			Assert.Equal(0f, e.GetComponent<NavMeshAgent>().speed);
		}

		[Fact]
		public void A_Civilian_alerted_at_its_post_runs_past_a_walk_point_to_its_Running_point_and_one_killed_meanwhile_stays_put()
		{
			Civilian Townsman(Vector3 at, Transform post)
			{
				GameObject go = Box("civilian", "Untagged", at);
				go.AddComponent<NavMeshAgent>();
				go.AddComponent<Animator>();
				go.AddComponent<AudioSource>();
				var c = go.AddComponent<Civilian>();
				c.WalkingPoint = new[] { post };
				// Each refuge is a trigger box tagged Running, 40 units along z from its civilian.
				c.Running = Box("refuge", "Running", at + new Vector3(0, 0, 40), true).transform;
				return c;
			}
			Civilian runner = null, victim = null;
			Engine.Build(() =>
			{
				new GameObject("player") { tag = "Player" };
				runner = Townsman(Vector3.zero, Box("post", "WalkPoint", Vector3.zero, true).transform);   // stops at its post
				// This second walk point at z 10 lies between the runner and its refuge at z 40,
				// so the later z > 11 check shows the runner went past it.
				Box("walk", "WalkPoint", new Vector3(0, 0, 10), true);
				// The victim's post has neither collider nor tag, and the victim stands 100 units
				// along x, apart from the runner.
				victim = Townsman(new Vector3(100, 0, 0), new GameObject("post").transform);
			});
			Engine.Step();
			runner.AlertEnemy();
			victim.AlertEnemy();
			Engine.Run(0.5f);
			victim.EnemyHit();   // shot before its 1 s reaction is over
			// The position is kept to show that the shot civilian does not move over the next 4 s.
			Vector3 fell = victim.transform.position;
			Engine.Run(4f);
			NavMeshAgent agent = runner.GetComponent<NavMeshAgent>();
			Assert.True(agent.enabled && runner.transform.position.z > 11f);
			Assert.Equal(runner.Running.position, agent.destination);
			Assert.False(victim.GetComponent<NavMeshAgent>().enabled);
			Assert.Equal(fell, victim.transform.position);
		}

		[Fact]
		public void An_ordinary_shot_through_a_bullet_trigger_zone_sets_its_three_animators_running()
		{
			GameplayTests.Open(3);
			GameplayTests.Play();
			GameplayTests.Zoom(1f);
			Vector3 sky = new Vector3(0, 50, 30);
			var men = new Animator[3];
			Engine.Build(() =>
			{
				// A 10-unit trigger box is centred on the point Shoot aims at, so the shot crosses
				// it.
				GameObject zone = Box("zone", "Untagged", sky, true);
				zone.GetComponent<BoxCollider>().size = new Vector3(10, 10, 10);
				var talk = zone.AddComponent<bullet_trigger>();
				talk.anim1 = men[0] = Child(zone, "man 1").AddComponent<Animator>();
				talk.anim2 = men[1] = Child(zone, "man 2").AddComponent<Animator>();
				talk.anim3 = men[2] = Child(zone, "man 3").AddComponent<Animator>();
			});
			GameplayTests.Shoot(sky);
			Engine.Run(0.5f);
			Assert.All(men, a => Assert.True(a.GetBool("turn_run_0")));
		}
	}
}
