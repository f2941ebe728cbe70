using ControlFreak2;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

namespace Example
{
	/// <summary>Scene 2, "MyLevels": the gameplay scene. The objects the gameplay scripts find by name or tag
	/// ("Weltarex Script", "Canvas Of Panels", "GunView", "Levels", the player, the guns), the mission briefing
	/// with the level loader and the tutorial beside it, the CF2 rig, the result panels, and Levels[]: one
	/// placeholder prefab per level holding mission_initial_work, the player's spawn as child 2, its targets and a
	/// bystander. The player stands at the origin looking along +z; each level's first target stands TargetDistance
	/// ahead.</summary>
	public static class LevelsScene
	{
		public const int LevelCount = 49;
		public const float TargetDistance = 30f;
		public const float TargetAngle = 10f;

		public static void Build()
		{
			// The ads manager of this scene gives way to the one kept from the menu, when there is one.
			MenuScene.AdsManager();

			// The player, its view and the two gun objects: "gun_used2" is gun 0, "gun_used" every other gun.
			GameObject player = Host.Obj("Player", null, true, "Player");
			player.AddComponent<FPSController>();
			Host.Obj("PlayerCube", player.transform, true, "PlayerCube");
			Camera fps = Host.Obj<Camera>("Main Camera", player.transform, true, "MainCamera");
			fps.transform.localPosition = new Vector3(0, 1.6f, 0);
			GameObject bullet = Bullet();
			GameObject killCam = KillCamBullet();
			Gun gun0 = GunObject("Gun 0", "gun_used2", fps.transform, bullet, killCam);
			Gun gun = GunObject("Gun", "gun_used", fps.transform, bullet, killCam);
			var myGuns = new GameObject[8];
			var guns = new Gun[8];
			for (int i = 0; i < 8; i++) { myGuns[i] = i == 0 ? gun0.gameObject : gun.gameObject; guns[i] = i == 0 ? gun0 : gun; }
			Camera gunView = Host.Obj<Camera>("GunView");
			// The scope part that the zooming view camera closes in on.
			GameObject scope = Host.Obj("Scope", null, true, "WeltarexScope");
			GameObject myScope = Host.Obj("MyScope");

			// "Levels" holds the level's alert reactions, off until the sniper gives himself away.
			GameObject warning = WarningImage();
			var levelAI = Host.Obj<LevelAIScript>("Levels");
			levelAI.enabled = false;
			levelAI.WarningImage = warning;

			// The ControlFreak2 rig, "CF2-FPP-Rig/CF2-Canvas/CF2-Panel": fire button, look pad, pause button, zoom
			// slider, stealth (hold breath) meter; its twelfth control is the bomb timer (Level36Work).
			Canvas canvas = Host.Obj<Canvas>("CF2-Canvas", Host.Obj("CF2-FPP-Rig").transform);
			GameObject cf = Host.Obj("CF2-Panel", canvas.transform);
			// The fire button shows only once the scripts show it (zoomed in, the tutorial's shoot step). Its touch
			// control sits inside it: LevelAIScript hides the control itself once the sniper is spotted, so showing
			// the button again while zoomed doesn't bring it back.
			GameObject fire = Host.Obj("Fire Button", cf.transform, false);
			TouchButton fireBtn = Host.Obj<TouchButton>("Fire Control", fire.transform);
			fireBtn.buttonName = "Fire1";
			GameObject lookPad = Host.Obj<TouchTrackPad>("Look Pad", cf.transform).gameObject;
			TouchButton pauseTouch = Host.Obj<TouchButton>("Pause Button", cf.transform);
			pauseTouch.buttonName = "Pause";
			GameObject pauseBtn = pauseTouch.gameObject;
			Slider zoom = Host.Obj<Slider>("Zoom Slider", cf.transform);
			zoom.maxValue = 5;
			GameObject zoomImage = Host.Obj("Zoom Image", cf.transform, false);
			Image stealth = Host.Obj<Image>("Stealth Button", cf.transform);
			stealth.gameObject.AddComponent<Stealth_recovery>().stealth = stealth.gameObject;
			levelAI.FireButton = fireBtn.gameObject;
			levelAI.Player = player;

			// The mission briefing, with the level loader and the tutorial beside it.
			Canvas hud = Host.Obj<Canvas>("HUD Canvas");
			GameObject briefingObj = Host.Obj("MissionBriefing", hud.transform);
			var briefing = briefingObj.AddComponent<mission_briefing_script>();
			var loading = briefingObj.AddComponent<level_loading>();
			var tutorial = briefingObj.AddComponent<TutorialLevel>();
			tutorial.enabled = false;
			var upgrades = briefingObj.AddComponent<UpgradationWorkOnLevels>();
			upgrades.ZoomSlider = zoom.gameObject;
			upgrades.Scr = loading;
			briefingObj.AddComponent<AnalyticScript>();
			var zoomScript = briefingObj.AddComponent<MyZoomScript>();

			briefing.player = player;
			briefing.fps_camera = fps.gameObject;
			briefing.GunViewCamera = gunView.gameObject;
			briefing.enemy_focus_camera = Host.Obj<Camera>("Enemy Focus Camera").gameObject;
			briefing.SliderButton = Host.Obj("Slider Button", cf.transform);
			for (int i = cf.transform.childCount; i < 11; i++) Host.Obj("Control " + i, cf.transform);
			Host.Obj<Text>("Time Text", Host.Obj("Bomb Timer", cf.transform, false).transform);
			briefing.ZoomSlider = zoom.gameObject;
			briefing.look_touch_pad = lookPad;
			briefing.pause_btn = pauseBtn;
			briefing.briefing_panel = Host.Obj("Briefing Panel", hud.transform);
			briefing.mission_number_text = Host.Obj<Text>("Mission Number", briefing.briefing_panel.transform).gameObject;
			briefing.mission_short_briefing = Host.Obj<Text>("Short Briefing", briefing.briefing_panel.transform).gameObject;
			briefing.mission_detail_briefing = Host.Obj<Text>("Detail Briefing", briefing.briefing_panel.transform).gameObject;
			briefing.TargetText = Host.Obj<Text>("Target Text", briefing.briefing_panel.transform).gameObject;
			briefing.score_text = Host.Obj<Text>("Score Text", hud.transform);
			briefing.tutorial_gameobject = Host.Obj("Tutorial", hud.transform, false);
			briefing.short_briefing_strings = new string[LevelCount];
			briefing.detail_briefing_strings = new string[LevelCount];
			briefing.Texts_target = new string[LevelCount];
			briefing.enemies_array = new mission_briefing_script.Levels_enemy[LevelCount];
			briefing.Levels = new GameObject[LevelCount];
			for (int i = 0; i < LevelCount; i++)
			{
				briefing.short_briefing_strings[i] = "Mission " + (i + 1) + ": take out the <color=#FF0000>target</color>.";
				briefing.detail_briefing_strings[i] = "The target of mission " + (i + 1) + " stands " + TargetDistance + " m ahead.";
				briefing.Texts_target[i] = "Target " + (i + 1);
				briefing.enemies_array[i] = new mission_briefing_script.Levels_enemy { indicators = new[] { Host.Obj("Indicator " + (i + 1), hud.transform, false) } };
				briefing.Levels[i] = Level(i);
			}
			briefing.cross_promo_init_imgs = new[] { Host.Obj("cross_promo_init_img", hud.transform, false) };
			briefing.cross_promo_init_links = new[] { "https://promo.example/init" };

			loading.player = player;
			loading.touch_canvas = canvas.gameObject;
			loading.FireButton = fire;
			loading.ZoomSlider = zoom;
			loading.MyScope = myScope;
			loading.pause_btn = pauseBtn;
			loading.whiteScreen = Host.Obj<Image>("White Screen", hud.transform);
			loading.ammos = Host.Obj<Text>("Ammo Text", hud.transform);
			loading.ammo_white = new GameObject[4];
			for (int i = 0; i < 4; i++) loading.ammo_white[i] = Host.Obj<Image>("Bullet Icon " + i, hud.transform).gameObject;
			loading.ReloadSound = Host.Obj("Reload Sound", null, false);

			tutorial.Slider = zoom.gameObject;
			tutorial.ZoomImage = zoomImage;
			tutorial.FireButton = fire;
			tutorial.StealthButton = stealth.gameObject;
			tutorial.look_touch_pad = lookPad;
			tutorial.texts_of_aniamtions = new Text[3];
			for (int i = 0; i < 3; i++) tutorial.texts_of_aniamtions[i] = Host.Obj<Text>("Tutorial Text " + i, hud.transform);

			zoomScript.MyGuns = myGuns;
			zoomScript.ZoomSlider = zoom;
			zoomScript.GunView = gunView.gameObject;
			zoomScript.ZoomingText = Host.Obj<Text>("Zooming Text", hud.transform);
			zoomScript.ZoomImage = zoomImage;
			zoomScript.Scr = loading;
			zoomScript.FireButton = fire;
			var zoomIn = gunView.gameObject.AddComponent<CameraZoominEffect>();
			zoomIn.MyGuns = myGuns;
			zoomIn.MyScope = myScope;
			zoomScript.Scr1 = zoomIn;

			// "Weltarex Script": the result flow, the enemy count and the Escape pause.
			GameObject stats = Host.Obj("Weltarex Script");
			var gameStat = stats.AddComponent<GameStat>();
			var counter = stats.AddComponent<EnemyCounter>();
			counter.TotalEnemies = 1;   // the Inspector count of the levels EnemyCounter has no number for
			stats.AddComponent<EscapeButtonGamePlay>();
			stats.AddComponent<AudioSource>().enabled = false;

			// "Canvas Of Panels": pause, complete and fail panels.
			Canvas panels = Host.Obj<Canvas>("Canvas Of Panels");
			var pause = panels.gameObject.AddComponent<pause_game>();
			GameObject pausePanel = Host.Obj("Pause Panel", panels.transform, false);
			GameObject complete = Host.Obj("Complete Panel", panels.transform, false);
			GameObject failPanel = Host.Obj("Fail Panel", panels.transform, false);
			failPanel.AddComponent<HintOnLevelFail>().URL = new string[LevelCount];
			GameObject loadingCanvas = Host.Obj("Loading Canvas", panels.transform, false);
			Host.Obj("Loading Spinner", loadingCanvas.transform).AddComponent<AS_rotation>();

			gameStat.PausePanel = pausePanel;
			gameStat.CompletePanel = complete;
			gameStat.FailPanel = failPanel;
			gameStat.CanvasOfPanel = panels.gameObject;
			gameStat.CFCanvas = canvas.gameObject;
			gameStat.FailReason = Host.Obj<Text>("Fail Reason", failPanel.transform);
			gameStat.CompleteText = Host.Obj<Text>("Complete Text", complete.transform);
			gameStat.money_button = Host.Obj<Button>("money_button", panels.transform).gameObject;
			gameStat.GunView = gunView.gameObject;
			gameStat.Scope = scope;
			gameStat.StealthButton = stealth.gameObject;
			gameStat.reward_panel = Host.Obj("Reward Panel", panels.transform, false);
			gameStat.total_reward_mission_text = Host.Obj<Text>("Total Reward Text", gameStat.reward_panel.transform);
			gameStat.double_reward_text = Host.Obj<Text>("Double Reward Text", gameStat.reward_panel.transform);
			Host.OnClick(Host.Obj<Button>("Collect Button", gameStat.reward_panel.transform).gameObject, gameStat, "AddCoinsToReward");
			gameStat.cross_promo_banner_show_img = Host.Obj<Image>("cross_promo_banner_show_img", complete.transform).gameObject;
			gameStat.cross_promo_banner_show_img_fail = Host.Obj<Image>("cross_promo_banner_show_img_fail", failPanel.transform).gameObject;
			gameStat.cross_promo_banner_imgs = new GameObject[3];
			for (int i = 0; i < 3; i++) gameStat.cross_promo_banner_imgs[i] = Host.Obj<Image>("cross_promo_banner_img" + i, panels.transform, false).gameObject;
			gameStat.ban_promo_links = new[] { "https://promo.example/1", "https://promo.example/2", "https://promo.example/3" };
			gameStat.fail_reason_statements = new string[LevelCount];
			for (int i = 0; i < LevelCount; i++) gameStat.fail_reason_statements[i] = "Mission " + (i + 1) + " failed.";

			var score = complete.AddComponent<CompleteMissionAnimatedScore>();
			score.CounterScr = counter;
			score.MissionRewardText = Row("Mission Reward", complete.transform);
			score.EnemiesKilledReward = Row("Kill Reward", complete.transform);
			score.HeadshotText = Row("Headshot Reward", complete.transform);
			score.TotalText = Row("Total Reward", complete.transform);
			score.double_reward_text1 = Host.Obj<Text>("Double Reward 1", complete.transform).gameObject;
			score.double_reward_text2 = Host.Obj<Text>("Double Reward 2", complete.transform).gameObject;
			score.NextButton = Host.Obj<Button>("Next Button", complete.transform, false);
			score.RestartButton = Host.Obj<Button>("Restart Button", complete.transform, false);
			score.LevelRewards = new int[LevelCount];
			for (int i = 0; i < LevelCount; i++) score.LevelRewards[i] = 500 + 50 * i;

			pause.touch_canvas = canvas.gameObject;
			pause.pause_canvas = pausePanel;
			pause.loading_canvas = loadingCanvas;
			pause.gun = guns;
			pause.FailPanel = failPanel;
			pause.CompletePanel = complete;
			pause.shop = Host.Obj("Shop", panels.transform, false);
			pause.out_of_ammo = Host.Obj<Text>("Out Of Ammo", hud.transform);
			pause.coins_text = Host.Obj<Text>("Coins Text", pausePanel.transform).gameObject;
			pause.coins_text_fail = Host.Obj<Text>("Coins Text Fail", failPanel.transform).gameObject;
			pause.coins_complete = Host.Obj<Text>("Coins Complete", complete.transform).gameObject;
			pause.cross_promo_banner_show_img = Host.Obj<Image>("pause_promo_banner_show_img", pausePanel.transform).gameObject;
			pause.cross_promo_banner_imgs = gameStat.cross_promo_banner_imgs;
			pause.ban_promo_links = gameStat.ban_promo_links;
			pause.rateus_panel = Host.Obj<Animator>("Rate Us Panel", panels.transform, false).gameObject;
			pause.rate_us_txt = Host.Obj<Text>("Rate Us Text", pause.rateus_panel.transform);
			pause.white_stars = new GameObject[5];
			for (int i = 0; i < 5; i++) pause.white_stars[i] = Host.Obj("White Star " + i, pause.rateus_panel.transform, false);

			// The older result rules live in this scene too: their Start marks the level as undecided
			// ("level_failed_complete" = "null"), which level_loading waits for before it reloads.
			var rules = Host.Obj<level_failed_complete>("Level Result Rules");
			rules.gun = gun;
			rules.gun2 = gun0;
			rules.touch_canvas = canvas.gameObject;
			rules.slide = zoom;
			rules.bar_text = Host.Obj<Text>("Bar Text", hud.transform);

			// What stays blank: art, layout and Inspector data that the code only points at.
			Host.Fill(player);
			Host.Fill(stats);
			Host.Fill(panels.gameObject);
			Host.Fill(complete);
			Host.Fill(failPanel);
			Host.Fill(briefingObj, 4);
			Host.Fill(stealth.gameObject);
			Host.Fill(levelAI.gameObject);
			Host.Fill(gunView.gameObject, 8);
			Host.Fill(rules.gameObject);
			Host.Fill(loadingCanvas.transform.GetChild(0).gameObject);
		}

		/// <summary>A reward row: the Text sits in a row object that the score animation shows.</summary>
		static Text Row(string name, Transform parent)
		{
			GameObject row = Host.Obj(name + " Row", parent, false);
			return Host.Obj<Text>(name, row.transform);
		}

		static GameObject WarningImage()
		{
			GameObject warning = Host.Obj("Warning Image", null, false);
			GameObject panel = Host.Obj("Warning Panel", warning.transform);
			Host.Obj("Warning Icon", panel.transform);
			Host.Obj<Text>("Warning Text", panel.transform);
			Host.Obj("Fail Overlay", panel.transform, false);
			return warning;
		}

		static Gun GunObject(string name, string tag, Transform view, GameObject bullet, GameObject killCam)
		{
			var gun = Host.Obj<Gun>(name, view, true, tag);
			gun.gameObject.AddComponent<Animation>();
			gun.Bullet = bullet;
			gun.KillCamBullet = killCam;
			Host.Obj<MeshRenderer>(name + " Model", gun.transform);
			Host.Obj("Scope of " + name, gun.transform, true, "WeltarexScope");
			return gun;
		}

		/// <summary>The bullet of an ordinary shot (prefab "AS_Bullet 2").</summary>
		static GameObject Bullet()
		{
			var bullet = new GameObject("AS_Bullet 2");
			bullet.tag = "Bullet";
			bullet.AddComponent<AS_Bullet>();
			var trigger = bullet.AddComponent<SphereCollider>();
			trigger.isTrigger = true;
			trigger.radius = 0.01f;
			return Engine.MakePrefab(bullet);
		}

		/// <summary>The kill-cam bullet of the final shot: it flies to the object tagged "love" in slow motion with
		/// its camera, hides its model and shakes the camera on impact, and lights its impact (child 3) on arrival.</summary>
		static GameObject KillCamBullet()
		{
			var root = new GameObject("Kill Cam Bullet");
			root.tag = "Bullet";
			var follow = root.AddComponent<bullet_follow_action>();
			var as_bullet = root.AddComponent<AS_Bullet>();
			as_bullet.Speed = 0;
			as_bullet.LifeTime = 0;
			root.AddComponent<Animator>();
			root.AddComponent<AudioSource>();
			var trigger = root.AddComponent<SphereCollider>();
			trigger.isTrigger = true;
			trigger.radius = 0.01f;

			GameObject model = Host.Obj<MeshRenderer>("Bullet Model", root.transform).gameObject;
			model.AddComponent<AudioSource>();
			GameObject shell = Host.Obj("Shell", model.transform);
			for (int i = 0; i < 3; i++) Host.Obj<MeshRenderer>("Shell Part " + i, shell.transform);
			Host.Obj("Trail", model.transform);
			Host.Obj("Smoke", root.transform);
			Host.Obj("Spare", root.transform);
			Host.Obj("Impact", root.transform, false);

			var cam = Host.Obj<Camera>("Bullet Camera", root.transform);
			cam.gameObject.AddComponent<CameraShake>().enabled = false;
			cam.gameObject.AddComponent<bullet_follow_camera>();
			cam.gameObject.AddComponent<AfterDeadSetCameraOnEnemy>();
			var fov = cam.gameObject.AddComponent<SettingFOVforBulletCam>();
			fov.Bullet = root;
			fov.FOVForLevels = new float[LevelCount];
			for (int i = 0; i < LevelCount; i++) fov.FOVForLevels[i] = 500f;
			follow.BulletCamera = cam.gameObject;

			follow.GunToBeShownOnFire = Host.Obj("Shown Gun", root.transform);
			follow.MuzzleTobeShownOnFire = new GameObject[8];
			GameObject muzzles = Host.Obj("Muzzles", root.transform);
			for (int i = 0; i < 8; i++)
			{
				Host.Obj("Shown Gun " + i, follow.GunToBeShownOnFire.transform, false);
				follow.MuzzleTobeShownOnFire[i] = Host.Obj("Muzzle " + i, muzzles.transform, false);
			}
			follow.BulletToBeShown = Host.Obj("Shown Bullet", root.transform, false);
			return Engine.MakePrefab(root);
		}

		/// <summary>How many enemies EnemyCounter counts for each level (1, the Inspector count, where it names none).</summary>
		static readonly int[] Enemies =
		{
			1, 1, 1, 1, 3, 1, 1, 1, 2, 1, 1, 1, 3, 1, 1, 1, 2, 1, 1, 1, 3, 1, 1, 4, 2, 2, 3, 2, 5, 5, 1, 1, 1, 3, 4, 1, 1, 3,
			1, 1, 8, 3, 1, 1, 4, 2, 5, 5, 6,
		};

		/// <summary>Level n's prefab: mission_initial_work; child 0 the first target, child 1 its path, child 2 the
		/// player's spawn, then the level's other counted targets and one bystander, whose killing fails the mission.
		/// The first target (tagged "floor" in the tutorial level, "Criminal" elsewhere) stands straight ahead, each
		/// further one TargetAngle degrees further right, the bystander TargetAngle degrees left.</summary>
		static GameObject Level(int n)
		{
			var level = new GameObject("Level " + (n + 1));
			level.AddComponent<mission_initial_work>();
			Character("Target " + (n + 1), level.transform, n == 0 ? "floor" : "Criminal", 0).AddComponent<DecreaseCounter>();
			Host.Obj("Path", level.transform);
			Host.Obj("Player Spawn", level.transform);
			for (int k = 1; k < Enemies[n]; k++)
			{
				Character("Target " + (n + 1) + "-" + (k + 1), level.transform, "Criminal", k).AddComponent<DecreaseCounter>();
			}
			Character("Bystander " + (n + 1), level.transform, null, -1).AddComponent<FailDueToInnocentKill>();
			return Engine.MakePrefab(level);
		}

		/// <summary>A character TargetDistance away, place times TargetAngle degrees right of straight ahead: a thin
		/// collider of its own (the legs, what the tutorial's aim looks for) with a head and a body hitbox standing out
		/// in front of it. Its hp is such that a body hit (x1) wounds and a head hit (x3) kills, but for the tutorial's
		/// target, which the kill-cam finishes after a shot at its legs.</summary>
		static GameObject Character(string name, Transform level, string tag, int place)
		{
			GameObject target = Host.Obj(name, level, true, tag);
			target.transform.localPosition = Quaternion.Euler(0, place * TargetAngle, 0) * Vector3.forward * TargetDistance;
			var capsule = target.AddComponent<CapsuleCollider>();
			capsule.center = new Vector3(0, 0.95f, 0);
			capsule.radius = 0.1f;
			capsule.height = 1.9f;
			target.AddComponent<NavMeshAgent>();
			var ai = target.AddComponent<Behaviour_AI>();
			ai.anim = target.AddComponent<Animator>();
			ai.points = new Transform[0];
			ai.can_run = true;
			ai.can_getscared = true;
			// The kill-cam's own blow (bullet_follow_action) is 100 on the tutorial's "floor" target, 201 on a "Criminal".
			target.AddComponent<DamageManager>().hp = tag == "floor" ? 100 : 200;

			var head = Host.Obj<SphereCollider>("Head", target.transform);
			head.transform.localPosition = new Vector3(0, 1.7f, 0);
			head.radius = 0.15f;
			head.gameObject.AddComponent<Hit_Head>();
			var body = Host.Obj<BoxCollider>("Body", target.transform);
			body.transform.localPosition = new Vector3(0, 1.2f, 0);
			body.size = new Vector3(0.5f, 0.8f, 0.3f);
			body.gameObject.AddComponent<Hit_Body>();
			Host.Obj("Weapon", target.transform);
			Host.Obj("Blood", target.transform, false);
			return target;
		}
	}
}
