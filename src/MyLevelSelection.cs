using GoogleMobileAds.Api;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Token: 0x0200017F RID: 383
public class MyLevelSelection : MonoBehaviour
{
	// Token: 0x06000A16 RID: 2582 RVA: 0x0008C80D File Offset: 0x0008AC0D
	private void Awake()
	{
		// Registers this object as the shared instance; a later Awake on another copy replaces it.
		MyLevelSelection.instance = this;
		// A saved progress of 49 is pulled back to 48, so the selection screen never works from
		// 49.
		if (PlayerPrefs.GetInt("level_complete") == 49)
		{
			PlayerPrefs.SetInt("level_complete", 48);
		}
	}

	// Token: 0x06000A17 RID: 2583 RVA: 0x0008C82C File Offset: 0x0008AC2C
	private void Start()
	{
		// Deferred by 0.05 s so the scroll bar is positioned after the layout has been built in
		// the first frames.
		base.Invoke("SetScrollBar", 0.05f);
		// A first-time player with the first tutorial not done always starts at level index 0.
		if (PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
		{
			PlayerPrefs.SetInt("level_num", 0);
			PlayerPrefs.SetInt("level_num1", 0);
		}
		// All three branches set the same white colour, so every animated button ends up active
		// and white whatever the progress.
		for (int i = 0; i < this.LevelButtonsToBeAnimate.Length; i++)
		{
			this.LevelButtonsToBeAnimate[i].SetActive(true);
			if (i < PlayerPrefs.GetInt("level_complete"))
			{
				this.LevelButtonsToBeAnimate[i].GetComponent<Image>().color = this.white_color;
			}
			if (i > PlayerPrefs.GetInt("level_complete"))
			{
				this.LevelButtonsToBeAnimate[i].GetComponent<Image>().color = this.white_color;
			}
			if (i == PlayerPrefs.GetInt("level_complete"))
			{
				this.LevelButtonsToBeAnimate[i].GetComponent<Image>().color = this.white_color;
			}
		}
		// Levels below the saved progress are cleared and playable, the one equal to it is the
		// next mission, and those above are locked and not clickable.
		int @int = PlayerPrefs.GetInt("level_complete");
		for (int j = 0; j < this.Levels.Length; j++)
		{
			if (j < @int)
			{
				this.Levels[j].GetComponent<Image>().color = this.cleared_color;
				this.Levels[j].GetComponent<Button>().interactable = true;
			}
			if (j > @int)
			{
				this.Levels[j].GetComponent<Image>().color = this.locked_color;
				this.Levels[j].GetComponent<Button>().interactable = false;
			}
			if (j == @int)
			{
				this.Levels[j].GetComponent<Image>().color = this.mission_toplay_color;
				this.Levels[j].GetComponent<Button>().interactable = true;
			}
		}
		// Upgrade hints apply only to the gun at index 0. Each part and tier has its own progress
		// threshold, e.g. scope tier 1 needs 10 completed levels, and a later matching check
		// overwrites the text of an earlier one.
		if (PlayerPrefs.GetInt("gun") == 0)
		{
			if (PlayerPrefs.GetInt("GunScope1") == 0 && PlayerPrefs.GetInt("level_complete") >= 3)
			{
				// This read discards its result and changes nothing.
				PlayerPrefs.GetInt("Upgrade_Tutorial");
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Scope";
			}
			if (PlayerPrefs.GetInt("GunScope1") == 1 && PlayerPrefs.GetInt("level_complete") >= 10)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Scope";
				this.HighlightedScope.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunScope1") == 2 && PlayerPrefs.GetInt("level_complete") >= 18)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Scope";
				this.HighlightedScope.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunMagazine1") == 0 && PlayerPrefs.GetInt("level_complete") >= 6)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Magazine";
				this.HighlightedMagazine.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunMagazine1") == 1 && PlayerPrefs.GetInt("level_complete") >= 13)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Magazine";
				this.HighlightedMagazine.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunMagazine1") == 2 && PlayerPrefs.GetInt("level_complete") >= 24)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Magazine";
				this.HighlightedMagazine.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunMuzzle1") == 0 && PlayerPrefs.GetInt("level_complete") >= 8)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Muzzle to increase the Range";
				this.HighlightedMuzzle.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunMuzzle1") == 1 && PlayerPrefs.GetInt("level_complete") >= 16)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Muzzle to increase the Range";
				this.HighlightedMuzzle.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunMuzzle1") == 2 && PlayerPrefs.GetInt("level_complete") >= 28)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Muzzle to increase the Range";
				this.HighlightedMuzzle.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunAmmo1") == 0 && PlayerPrefs.GetInt("level_complete") >= 14)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Ammo to increase the Damage";
				this.HighlightedAmmo.SetActive(true);
			}
			if (PlayerPrefs.GetInt("GunAmmo1") == 1 && PlayerPrefs.GetInt("level_complete") >= 30)
			{
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Ammo to increase the Damage";
				this.HighlightedAmmo.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("level_complete") == 1)
		{
			this.play_btn_highlighter.SetActive(true);
		}
	}

	// Token: 0x06000A18 RID: 2584 RVA: 0x0008CE84 File Offset: 0x0008B284
	public void remove_ad_popup_close()
	{
		// Counts closes of the remove-ad popup from 0 up to 2, then stays at 2.
		this.remove_ad_popup_panel.SetActive(false);
		if (PlayerPrefs.GetInt("popup_val") == 0)
		{
			PlayerPrefs.SetInt("popup_val", 1);
			return;
		}
		if (PlayerPrefs.GetInt("popup_val") == 1)
		{
			PlayerPrefs.SetInt("popup_val", 2);
		}
	}

	// Token: 0x06000A19 RID: 2585 RVA: 0x0008CEC8 File Offset: 0x0008B2C8
	public void show_ad_lvlsec_fun()
	{
		// Ad calls are wrapped so a failing ads manager does not stop the screen from opening.
		try
		{
			_ads_manager.Instance.hideBanner(false);
		}
		catch (Exception)
		{
		}
		base.gameObject.GetComponent<MainMenu>().Top_Bar.SetActive(false);
		// Picks one ad panel at random; Random.Range with ints excludes the upper bound, so the
		// index is always valid when the array is not empty.
		this.count = UnityEngine.Random.Range(0, this.lvl_selct_ads.Length);
		for (int i = 0; i < this.lvl_selct_ads.Length; i++)
		{
			if (i == this.count)
			{
				this.lvl_selct_ads[i].SetActive(true);
			}
			else
			{
				this.lvl_selct_ads[i].SetActive(false);
			}
		}
		// After 2 s the chosen panel's second child is shown; this relies on count still holding
		// the panel picked here.
		base.Invoke("off_for_Above_fun", 2f);
	}

	// Token: 0x06000A1A RID: 2586 RVA: 0x0008CF73 File Offset: 0x0008B373
	public void show_back_the_baner_ad()
	{
		try
		{
			_ads_manager.Instance._show_admob_Banner_new(AdPosition.Top, AdSize.Banner, false);
		}
		catch (Exception)
		{
		}
	}

	// Token: 0x06000A1B RID: 2587 RVA: 0x0008CFAA File Offset: 0x0008B3AA
	private void off_for_Above_fun()
	{
		// Requires the chosen ad panel to have at least two children.
		this.lvl_selct_ads[this.count].transform.GetChild(1).gameObject.SetActive(true);
	}

	// Token: 0x06000A1C RID: 2588 RVA: 0x0008CFD0 File Offset: 0x0008B3D0
	private void Update()
	{
		// The left and right buttons are forced hidden every frame, so enabling them elsewhere has
		// no lasting effect.
		this.LeftButton.SetActive(false);
		this.RightButton.SetActive(false);
		// Until a level is picked, MyVariable follows the saved progress; afterwards it is the
		// picked level number minus one.
		if (this.flag)
		{
			this.MyVariable = PlayerPrefs.GetInt("level_complete");
			return;
		}
		this.MyVariable = PlayerPrefs.GetInt("level_num") - 1;
	}

	// Token: 0x06000A1D RID: 2589 RVA: 0x0008D028 File Offset: 0x0008B428
	public void set_level_number(int n)
	{
		// n is 1-based: button n-1 is the one set animating.
		PlayerPrefs.SetInt("level_num", n);
		this.flag = false;
		for (int i = 0; i < this.LevelButtonsToBeAnimate.Length; i++)
		{
			if (i == n - 1)
			{
				this.LevelButtonsToBeAnimate[i].GetComponent<Animator>().SetBool("work", true);
			}
			else
			{
				this.LevelButtonsToBeAnimate[i].GetComponent<Animator>().SetBool("work", false);
			}
		}
		this.set_theme_level_slsection_container();
	}

	// Token: 0x06000A1E RID: 2590 RVA: 0x0008D099 File Offset: 0x0008B499
	private void set_theme_level_slsection_container()
	{
		// Levels 36 and above use the special heading colour and frame.
		if (PlayerPrefs.GetInt("level_num") < 36)
		{
			this.mission_statment_text.color = this.normal_level_color_heading;
			this.mission_desp_frame_orignal.sprite = this.mission_desp_frame1;
			return;
		}
		this.mission_statment_text.color = this.special_level_color_heading;
		this.mission_desp_frame_orignal.sprite = this.mission_desp_frame2;
	}

	// Token: 0x06000A1F RID: 2591 RVA: 0x0008D0D4 File Offset: 0x0008B4D4
	public void gameplay()
	{
		RenderSettings.fog = false;
		MainMenu.instance.promo_ban_fun_hide();
		base.gameObject.GetComponent<MainMenu>().Top_Bar.SetActive(false);
		// A returning user plays the level whose text the mission description is showing, stored
		// in both level keys.
		if (PlayerPrefs.GetInt("user") == 1)
		{
			int intForMissionStatment = this.MissionDes.GetComponent<AnimatedText>().stringIndex;
			PlayerPrefs.SetInt("level_num", intForMissionStatment);
			PlayerPrefs.SetInt("level_num1", intForMissionStatment);
		}
		else if (PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
		{
			PlayerPrefs.SetInt("level_num", 0);
			PlayerPrefs.SetInt("level_num1", 0);
		}
		this.LoadingCamera.SetActive(true);
		this.main_canvas.SetActive(false);
		this.loading_canvas.SetActive(true);
		// A sound setting of 1 mutes the listener during loading.
		if (PlayerPrefs.GetFloat("sound") == 1f)
		{
			AudioListener.volume = 0f;
		}
		// Coroutines stop first so a running loading bar cannot fire its own scene change
		// alongside this one.
		base.StopAllCoroutines();
		// Both loading paths use scene index 2, leaving 1.5 s for the loading canvas to show.
		this._scene_index = 2;
		base.Invoke("loading_delay", 1.5f);
	}

	// Token: 0x06000A20 RID: 2592 RVA: 0x0008D1C4 File Offset: 0x0008B5C4
	public void loading_delay()
	{
		try
		{
			// The banner is destroyed before the scene swaps so it does not stay over gameplay.
			_ads_manager.Instance.DestroyBanner();
		}
		catch (Exception)
		{
		}
		base.StopAllCoroutines();
		SceneManager.LoadScene(this._scene_index);
	}

	// Token: 0x06000A21 RID: 2593 RVA: 0x0008D20C File Offset: 0x0008B60C
	public void _start_loading()
	{
		base.StartCoroutine(this._change_scene());
	}

	// Token: 0x06000A22 RID: 2594 RVA: 0x0008D224 File Offset: 0x0008B624
	public IEnumerator _change_scene()
	{
		// Async progress only reaches about 0.9 before activation, so the bar follows it and then
		// a second loop fills it to 1.
		AsyncOperation _async = SceneManager.LoadSceneAsync(this._scene_index);
		while (!_async.isDone)
		{
			// MoveTowards with deltaTime limits filling to 100% per second, e.g. 0.9 takes at
			// least 0.9 s.
			this._loading_bar.fillAmount = Mathf.MoveTowards(this._loading_bar.fillAmount, _async.progress, Time.deltaTime);
			this._loading_percentage.text = (this._loading_bar.fillAmount * 100f).ToString("F0") + " %";
			yield return null;
		}
		while (this._loading_bar.fillAmount < 1f)
		{
			this._loading_bar.fillAmount = Mathf.MoveTowards(this._loading_bar.fillAmount, 1f, Time.deltaTime);
			this._loading_percentage.text = (this._loading_bar.fillAmount * 100f).ToString("F0") + "%";
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
		yield break;
	}

	// Token: 0x06000A23 RID: 2595 RVA: 0x0008D233 File Offset: 0x0008B633
	public void RecClose()
	{
		this.RecommendationPanel.SetActive(false);
	}

	// Token: 0x06000A24 RID: 2596 RVA: 0x0008D24C File Offset: 0x0008B64C
	public void GoToUpgrade()
	{
		// Opens the upgrade screen on the part matching the hint; the number of Right calls steps
		// to the tier, 1 to 3. Several matches can all run in one call.
		if (PlayerPrefs.GetInt("GunScope1") == 0 && PlayerPrefs.GetInt("level_complete") >= 3)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().ScopeOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunScope1") == 1 && PlayerPrefs.GetInt("level_complete") >= 10)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().ScopeOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunScope1") == 2 && PlayerPrefs.GetInt("level_complete") >= 18)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().ScopeOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMagazine1") == 0 && PlayerPrefs.GetInt("level_complete") >= 6)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().MagazineOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMagazine1") == 1 && PlayerPrefs.GetInt("level_complete") >= 13)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().MagazineOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMagazine1") == 2 && PlayerPrefs.GetInt("level_complete") >= 24)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().MagazineOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMuzzle1") == 0 && PlayerPrefs.GetInt("level_complete") >= 8)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().MuzzleOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMuzzle1") == 1 && PlayerPrefs.GetInt("level_complete") >= 16)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().MuzzleOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMuzzle1") == 2 && PlayerPrefs.GetInt("level_complete") >= 28)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().MuzzleOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunAmmo1") == 0 && PlayerPrefs.GetInt("level_complete") >= 14)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().AmmoOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunAmmo1") == 1 && PlayerPrefs.GetInt("level_complete") >= 30)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().AmmoOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunAmmo1") == 2 && PlayerPrefs.GetInt("level_complete") >= 24)
		{
			base.gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			base.gameObject.GetComponent<UpgradationOfGuns>().AmmoOpen();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
			base.gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
	}

	// Token: 0x06000A25 RID: 2597 RVA: 0x0008D7A4 File Offset: 0x0008BBA4
	public void SetScrollBar()
	{
		// Each band of progress maps to a fixed scroll position; negative progress leaves the bar
		// unchanged.
		if (PlayerPrefs.GetInt("level_complete") >= 0 && PlayerPrefs.GetInt("level_complete") <= 5)
		{
			this.ScrollBarOfLevels.value = 0f;
		}
		if (PlayerPrefs.GetInt("level_complete") >= 6 && PlayerPrefs.GetInt("level_complete") <= 12)
		{
			this.ScrollBarOfLevels.value = 0.1425f;
		}
		if (PlayerPrefs.GetInt("level_complete") >= 13 && PlayerPrefs.GetInt("level_complete") <= 18)
		{
			this.ScrollBarOfLevels.value = 0.297108f;
		}
		if (PlayerPrefs.GetInt("level_complete") >= 19 && PlayerPrefs.GetInt("level_complete") <= 25)
		{
			this.ScrollBarOfLevels.value = 0.4342858f;
		}
		if (PlayerPrefs.GetInt("level_complete") >= 26 && PlayerPrefs.GetInt("level_complete") <= 31)
		{
			this.ScrollBarOfLevels.value = 0.567756f;
		}
		if (PlayerPrefs.GetInt("level_complete") >= 32 && PlayerPrefs.GetInt("level_complete") <= 37)
		{
			this.ScrollBarOfLevels.value = 0.7141544f;
		}
		if (PlayerPrefs.GetInt("level_complete") >= 38 && PlayerPrefs.GetInt("level_complete") <= 43)
		{
			this.ScrollBarOfLevels.value = 0.8500826f;
		}
		if (PlayerPrefs.GetInt("level_complete") >= 44)
		{
			this.ScrollBarOfLevels.value = 0.992302f;
		}
	}

	// Token: 0x06000A26 RID: 2598 RVA: 0x0008D8B0 File Offset: 0x0008BCB0
	public void LevelAnimate(int a)
	{
		// a is 1-based; only button a-1 stays active and every other one is hidden.
		for (int i = 0; i < this.LevelButtonsToBeAnimate.Length; i++)
		{
			if (i == a - 1)
			{
				this.LevelButtonsToBeAnimate[i].SetActive(true);
			}
			else
			{
				this.LevelButtonsToBeAnimate[i].SetActive(false);
			}
		}
	}

	// Token: 0x06000A27 RID: 2599 RVA: 0x0008D8F5 File Offset: 0x0008BCF5
	public void guns_inap_offer_panel_off()
	{
		this.guns_inap_offer_panel.SetActive(false);
	}

	// Token: 0x04000E2C RID: 3628
	public static MyLevelSelection instance;

	// Token: 0x04000E2D RID: 3629
	public Color cleared_color;

	// Token: 0x04000E2E RID: 3630
	public Color locked_color;

	// Token: 0x04000E2F RID: 3631
	public Color mission_toplay_color;

	// Token: 0x04000E30 RID: 3632
	public Color white_color;

	// Token: 0x04000E31 RID: 3633
	public GameObject[] Levels;

	// Token: 0x04000E32 RID: 3634
	public GameObject LoadingPanel;

	// Token: 0x04000E33 RID: 3635
	public GameObject MissionDes;

	// Token: 0x04000E34 RID: 3636
	public Sprite ClearedImage;

	// Token: 0x04000E35 RID: 3637
	public Sprite LockedImage;

	// Token: 0x04000E36 RID: 3638
	public GameObject RecommendationPanel;

	// Token: 0x04000E37 RID: 3639
	public Text RecText;

	// Token: 0x04000E38 RID: 3640
	public GameObject HighlightedScope;

	// Token: 0x04000E39 RID: 3641
	public GameObject HighlightedMuzzle;

	// Token: 0x04000E3A RID: 3642
	public GameObject HighlightedMagazine;

	// Token: 0x04000E3B RID: 3643
	public GameObject HighlightedAmmo;

	// Token: 0x04000E3C RID: 3644
	public GameObject HighlightedArrow;

	// Token: 0x04000E3D RID: 3645
	public GameObject LeftButton;

	// Token: 0x04000E3E RID: 3646
	public GameObject RightButton;

	// Token: 0x04000E3F RID: 3647
	public GameObject[] LevelButtonsToBeAnimate;

	// Token: 0x04000E40 RID: 3648
	public Scrollbar ScrollBarOfLevels;

	// Token: 0x04000E41 RID: 3649
	public GameObject LoadingCamera;

	// Token: 0x04000E42 RID: 3650
	public GameObject main_canvas;

	// Token: 0x04000E43 RID: 3651
	public GameObject loading_canvas;

	// Token: 0x04000E44 RID: 3652
	public GameObject remove_ad_popup_panel;

	// Token: 0x04000E45 RID: 3653
	private bool flag = true;

	// Token: 0x04000E46 RID: 3654
	private int MyVariable;

	// Token: 0x04000E47 RID: 3655
	public GameObject[] lvl_selct_ads;

	// Token: 0x04000E48 RID: 3656
	public Image mission_desp_frame_orignal;

	// Token: 0x04000E49 RID: 3657
	public Sprite mission_desp_frame1;

	// Token: 0x04000E4A RID: 3658
	public Sprite mission_desp_frame2;

	// Token: 0x04000E4B RID: 3659
	public Text mission_statment_text;

	// Token: 0x04000E4C RID: 3660
	public Color normal_level_color_heading;

	// Token: 0x04000E4D RID: 3661
	public Color special_level_color_heading;

	// Token: 0x04000E4E RID: 3662
	public GameObject guns_inap_offer_panel;

	// Token: 0x04000E4F RID: 3663
	public GameObject guns_inap_offer_panel_quit;

	// Token: 0x04000E50 RID: 3664
	[Header("Scene Index")]
	public int _scene_index;

	// Token: 0x04000E51 RID: 3665
	[Space]
	[Header("Loading Text Components")]
	public Text _loading_percentage;

	// Token: 0x04000E52 RID: 3666
	[Space]
	[Header("Loading Bar")]
	public Image _loading_bar;

	// Token: 0x04000E53 RID: 3667
	public GameObject play_btn_highlighter;

	// Token: 0x04000E54 RID: 3668
	private int count;
}
