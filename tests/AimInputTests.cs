using ControlFreak2;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Jobs 11, 12 and 21 as a user plays them: the look pad aims, and a CF2 button or a slider counts only
	/// while its control is shown.</summary>
	public class AimInputTests : Game
	{
		[Fact]
		public void The_look_pad_turns_the_view_once_unlocked_and_passes_the_tutorials_aim_step()
		{
			GameplayTests.Open(1, returning: false);
			var pad = Named("Look Pad").GetComponent<TouchTrackPad>();
			Transform view = Named("Main Camera").transform;
			pad.Drag(0f, -2f);
			Engine.Step();
			Assert.Equal(Quaternion.identity, view.localRotation);
			Tap("MissionBriefing", "briefing_panel_off");
			Engine.Run(2.6f);
			GameplayTests.Zoom(1f);
			Engine.Run(0.2f);
			Assert.True(Logged("Level_1_aim_v45"));
			// Two degrees down from eye height rests on the target's legs, below its hitboxes.
			pad.Drag(0f, -2f);
			Engine.Run(0.1f);
			Assert.True(Logged("Level_1_shoot_v45"));
			Assert.True(Shown("Fire Button"));
			pad.Drag(90f, 0f);
			Engine.Step();
			Assert.True(view.forward.x > 0.99f);
		}

		[Fact]
		public void Fire1_and_the_zoom_slider_count_only_while_their_controls_are_shown()
		{
			GameplayTests.Open(3);
			// The briefing hides the zoom slider: it can't be moved, so nothing zooms.
			Assert.False(Example.Host.Slide("Zoom Slider", 1f));
			Engine.Step();
			Assert.False(Named("Gun").GetComponent<Gun>().Zooming);
			Tap("MissionBriefing", "briefing_panel_off");
			Engine.Run(1.1f);
			// Unzoomed, the fire button is hidden: the press neither fires nor spends a round.
			CF2Input.PressButton("Fire1");
			Engine.Step();
			Assert.Empty(GameObject.FindGameObjectsWithTag("Bullet"));
			Assert.True(Shown("Bullet Icon 1"));
			GameplayTests.Zoom(1f);
			CF2Input.PressButton("Fire1");
			Engine.Step();
			Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Bullet"));
			Assert.False(Shown("Bullet Icon 1"));
		}

		[Fact]
		public void A_sniper_spotted_on_mission_5_fires_no_more_while_zoomed_and_fails()
		{
			GameplayTests.Open(5);
			GameplayTests.Play();
			GameplayTests.Zoom(1f);
			GameplayTests.Shoot(new Vector3(0, 50, 30));
			Engine.Run(0.1f);
			// Level5 hid the fire control; the zoom shows the button around it again.
			Assert.True(Shown("Fire Button"));
			Assert.False(Shown("Fire Control"));
			GameplayTests.Shoot(GameplayTests.Head(5));
			Engine.Run(0.2f);
			Assert.Equal(200, GameplayTests.Hp(5));
			Engine.Run(4f);
			Assert.True(Shown("Fail Panel"));
			Assert.False(Shown("Complete Panel"));
		}
	}
}
