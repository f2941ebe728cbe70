/*
 * Runs the level selection screen. On start it colours each level button as cleared, current or
 * locked from the saved level_complete count, scrolls the list to that progress band and may
 * highlight a gun part to upgrade. Picking a level stores level_num, animates its button and
 * restyles the mission frame. gameplay then hides the menus, shows the loading canvas and loads
 * scene 2 after 1.5 s. Progress, the chosen level and the upgrade tiers are all read from and
 * written to PlayerPrefs.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MyLevelSelection : MonoBehaviour
{
	/// <summary>
	/// Registers the static instance and caps saved progress. A stored 49 is pulled back to 48, so
	/// Start reads 48 rather than 49.
	/// </summary>
	private void Awake()
	{
		MyLevelSelection.instance = this;
		if (PlayerPrefs.GetInt("level_complete") == 49)
		{
			PlayerPrefs.SetInt("level_complete", 48);
		}
	}

	private void Start()
	{
		// Deferred by 0.05 s so the scroll value is applied after Start returns. SetScrollBar maps
		// level_complete to a fixed scroll position.
		Invoke("SetScrollBar", 0.05f);
		// A first-time user who has not finished the first-level tutorial is sent to level 0.
		if (PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
		{
			PlayerPrefs.SetInt("level_num", 0);
			PlayerPrefs.SetInt("level_num1", 0);
		}
		// Every animated button is activated, and all three branches give the same white colour,
		// so each one ends white whatever its index.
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
		// Read once for the loop. For example, with levelComplete 3, levels 0 to 2 are cleared and
		// clickable, level 3 is the mission to play, and levels 4 onward are locked and not
		// clickable.
		int levelComplete = PlayerPrefs.GetInt("level_complete");
		for (int j = 0; j < this.Levels.Length; j++)
		{
			if (j < levelComplete)
			{
				this.Levels[j].GetComponent<Image>().color = this.cleared_color;
				this.Levels[j].GetComponent<Button>().interactable = true;
			}
			if (j > levelComplete)
			{
				this.Levels[j].GetComponent<Image>().color = this.locked_color;
				this.Levels[j].GetComponent<Button>().interactable = false;
			}
			if (j == levelComplete)
			{
				this.Levels[j].GetComponent<Image>().color = this.mission_toplay_color;
				this.Levels[j].GetComponent<Button>().interactable = true;
			}
		}
		// Runs only for gun 0. Each branch pairs an upgrade tier of scope, magazine, muzzle or
		// ammo with a progress threshold. When several branches match, the last one's text wins,
		// while each matching part keeps its highlight. Every branch sets the panel inactive.
		if (PlayerPrefs.GetInt("gun") == 0)
		{
			if (PlayerPrefs.GetInt("GunScope1") == 0 && PlayerPrefs.GetInt("level_complete") >= 3)
			{
				PlayerPrefs.GetInt("Upgrade_Tutorial");
				this.RecommendationPanel.SetActive(false);
				this.RecText.text = "It is recommend to upgrade your gun's  Scope";
			}
			// Scope thresholds rise with the tier: 3, 10 and 18 completed levels for tiers 0, 1
			// and 2.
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
			// Magazine tiers use thresholds of 6, 13 and 24.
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
			// Muzzle tiers use thresholds of 8, 16 and 28.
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
			// Ammo has two tiers here, at 14 and 30 completed levels.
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
		// Highlights the play button only when exactly one level is complete.
		if (PlayerPrefs.GetInt("level_complete") == 1)
		{
			this.play_btn_highlighter.SetActive(true);
		}
	}

	/// <summary>
	/// Advances popup_val one step per close, from 0 to 1 and from 1 to 2. At 2 or above it is left
	/// unchanged. The early return stops the 0-to-1 step from also running the 1-to-2 check in the
	/// same call.
	/// </summary>
	public void remove_ad_popup_close()
	{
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

	/// <summary>
	/// Hides the banner and top bar, then shows one panel of lvl_selct_ads picked at random and
	/// hides the rest. The integer Random.Range excludes its maximum, so for a non-empty array the
	/// index is always a valid slot.
	/// </summary>
	public void show_ad_lvlsec_fun()
	{
		try
		{
			// Any ad-manager exception is swallowed so that the panel still opens.
			_ads_manager.Instance.hideBanner(false);
		}
		catch (Exception)
		{
		}
		// Needs a MainMenu on the same object; its top bar stays hidden while the ad panel shows.
		gameObject.GetComponent<MainMenu>().Top_Bar.SetActive(false);
		this.adPanelIndex = UnityEngine.Random.Range(0, this.lvl_selct_ads.Length);
		for (int i = 0; i < this.lvl_selct_ads.Length; i++)
		{
			if (i == this.adPanelIndex)
			{
				this.lvl_selct_ads[i].SetActive(true);
			}
			else
			{
				this.lvl_selct_ads[i].SetActive(false);
			}
		}
		// After 2 s the chosen panel's second child is shown; this relies on adPanelIndex still holding
		// the panel picked here.
		Invoke("off_for_Above_fun", 2f);
	}

	/// <summary>
	/// Restores a top banner. Any exception from the ad manager is ignored.
	/// </summary>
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

	/// <summary>
	/// Needs the panel at adPanelIndex to have at least two children.
	/// </summary>
	private void off_for_Above_fun()
	{
		this.lvl_selct_ads[this.adPanelIndex].transform.GetChild(1).gameObject.SetActive(true);
	}

	/// <summary>
	/// Both arrow buttons are set inactive every frame, so they stay hidden whatever else activates
	/// them.
	/// </summary>
	private void Update()
	{
		this.LeftButton.SetActive(false);
		this.RightButton.SetActive(false);
		// Until a level is picked, currentLevelIndex follows the saved progress; afterwards it is the
		// picked level number minus one.
		if (this.noLevelPicked)
		{
			this.currentLevelIndex = PlayerPrefs.GetInt("level_complete");
			return;
		}
		this.currentLevelIndex = PlayerPrefs.GetInt("level_num") - 1;
	}

	/// <summary>
	/// n is 1-based. For example, n 5 stores level_num 5, turns on the "work" animation only on
	/// button index 4 and turns it off on all the others, then picks the frame style from the new
	/// level_num. Clearing noLevelPicked switches Update to follow level_num.
	/// </summary>
	public void set_level_number(int n)
	{
		PlayerPrefs.SetInt("level_num", n);
		this.noLevelPicked = false;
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

	/// <summary>
	/// Levels below 36 use the normal heading colour and frame1, while 36 and above use the special
	/// colour and frame2. For example, level 35 is normal and level 36 is special.
	/// </summary>
	private void set_theme_level_slsection_container()
	{
		if (PlayerPrefs.GetInt("level_num") < 36)
		{
			this.mission_statment_text.color = this.normal_level_color_heading;
			this.mission_desp_frame_orignal.sprite = this.mission_desp_frame1;
			return;
		}
		this.mission_statment_text.color = this.special_level_color_heading;
		this.mission_desp_frame_orignal.sprite = this.mission_desp_frame2;
	}

	/// <summary>
	/// Hides the promo banner and the top bar before choosing which level number to save.
	/// </summary>
	public void gameplay()
	{
		RenderSettings.fog = false;
		MainMenu.instance.promo_ban_fun_hide();
		gameObject.GetComponent<MainMenu>().Top_Bar.SetActive(false);
		// For user 1 the level to play comes from the stringIndex of the AnimatedText on
		// MissionDes, not from set_level_number, and is copied into both level_num and level_num1.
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
		// Switches to the loading camera and canvas before the scene load is scheduled.
		this.LoadingCamera.SetActive(true);
		this.main_canvas.SetActive(false);
		this.loading_canvas.SetActive(true);
		// When the saved sound setting is exactly 1, the listener is muted during loading.
		if (PlayerPrefs.GetFloat("sound") == 1f)
		{
			AudioListener.volume = 0f;
		}
		// Stops any running coroutine, such as a _change_scene load, before the plain load is
		// scheduled. loading_delay then loads scene index 2 after 1.5 s.
		StopAllCoroutines();
		this._scene_index = 2;
		Invoke("loading_delay", 1.5f);
	}

	/// <summary>
	/// Destroys the banner, ignoring ad-manager errors, then loads _scene_index synchronously.
	/// </summary>
	public void loading_delay()
	{
		try
		{
			_ads_manager.Instance.DestroyBanner();
		}
		catch (Exception)
		{
		}
		StopAllCoroutines();
		SceneManager.LoadScene(this._scene_index);
	}

	/// <summary>
	/// Starts the asynchronous load path, which drives the loading bar.
	/// </summary>
	public void _start_loading()
	{
		StartCoroutine(this._change_scene());
	}

	/// <summary>
	/// The bar moves toward the load progress by at most Time.deltaTime per frame, which is 1 fill
	/// unit per second; at 60 fps that is about 0.017 per frame. F0 rounds the percentage, so a
	/// fill of 0.456 shows "46 %".
	/// </summary>
	public IEnumerator _change_scene()
	{
		AsyncOperation _async = SceneManager.LoadSceneAsync(this._scene_index);
		while (!_async.isDone)
		{
			this._loading_bar.fillAmount = Mathf.MoveTowards(this._loading_bar.fillAmount, _async.progress, Time.deltaTime);
			this._loading_percentage.text = (this._loading_bar.fillAmount * 100f).ToString("F0") + " %";
			yield return null;
		}
		// Once the load reports done, the bar keeps rising to full at the same rate.
		while (this._loading_bar.fillAmount < 1f)
		{
			this._loading_bar.fillAmount = Mathf.MoveTowards(this._loading_bar.fillAmount, 1f, Time.deltaTime);
			this._loading_percentage.text = (this._loading_bar.fillAmount * 100f).ToString("F0") + "%";
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
		yield break;
	}

	public void RecClose()
	{
		this.RecommendationPanel.SetActive(false);
	}

	/// <summary>
	/// Uses the same tier-and-threshold checks as Start. Each matching branch activates gun 0,
	/// opens that part's panel and calls Right once per tier step: once for tier 0, twice for tier
	/// 1 and three times for tier 2. When several branches match, they all run in order.
	/// </summary>
	public void GoToUpgrade()
	{
		if (PlayerPrefs.GetInt("GunScope1") == 0 && PlayerPrefs.GetInt("level_complete") >= 3)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().ScopeOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunScope1") == 1 && PlayerPrefs.GetInt("level_complete") >= 10)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().ScopeOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunScope1") == 2 && PlayerPrefs.GetInt("level_complete") >= 18)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().ScopeOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMagazine1") == 0 && PlayerPrefs.GetInt("level_complete") >= 6)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().MagazineOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMagazine1") == 1 && PlayerPrefs.GetInt("level_complete") >= 13)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().MagazineOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMagazine1") == 2 && PlayerPrefs.GetInt("level_complete") >= 24)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().MagazineOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMuzzle1") == 0 && PlayerPrefs.GetInt("level_complete") >= 8)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().MuzzleOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMuzzle1") == 1 && PlayerPrefs.GetInt("level_complete") >= 16)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().MuzzleOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunMuzzle1") == 2 && PlayerPrefs.GetInt("level_complete") >= 28)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().MuzzleOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunAmmo1") == 0 && PlayerPrefs.GetInt("level_complete") >= 14)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().AmmoOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunAmmo1") == 1 && PlayerPrefs.GetInt("level_complete") >= 30)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().AmmoOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
		if (PlayerPrefs.GetInt("GunAmmo1") == 2 && PlayerPrefs.GetInt("level_complete") >= 24)
		{
			gameObject.GetComponent<UpgradationOfGuns>().Guns[0].SetActive(true);
			gameObject.GetComponent<UpgradationOfGuns>().AmmoOpen();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
			gameObject.GetComponent<UpgradationOfGuns>().Right();
		}
	}

	/// <summary>
	/// Maps level_complete to fixed scroll positions in bands of about six levels. For example, 0
	/// to 5 gives 0, 13 to 18 gives 0.297108, and 44 or more gives 0.992302. A negative value
	/// matches no band and leaves the scrollbar unchanged.
	/// </summary>
	public void SetScrollBar()
	{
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

	public void LevelAnimate(int levelNumber)
	{
		// levelNumber is 1-based; only button levelNumber-1 stays active and every other one is hidden.
		for (int i = 0; i < this.LevelButtonsToBeAnimate.Length; i++)
		{
			if (i == levelNumber - 1)
			{
				this.LevelButtonsToBeAnimate[i].SetActive(true);
			}
			else
			{
				this.LevelButtonsToBeAnimate[i].SetActive(false);
			}
		}
	}

	public void guns_inap_offer_panel_off()
	{
		this.guns_inap_offer_panel.SetActive(false);
	}

	/// <summary>
	/// Set in Awake, so it holds the selection screen that woke last.
	/// </summary>
	public static MyLevelSelection instance;

	public Color cleared_color;

	public Color locked_color;

	public Color mission_toplay_color;

	public Color white_color;

	/// <summary>
	/// Indexed from 0 and coloured against level_complete in Start.
	/// </summary>
	public GameObject[] Levels;

	public GameObject LoadingPanel;

	public GameObject MissionDes;

	public Sprite ClearedImage;

	public Sprite LockedImage;

	public GameObject RecommendationPanel;

	public Text RecText;

	public GameObject HighlightedScope;

	public GameObject HighlightedMuzzle;

	public GameObject HighlightedMagazine;

	public GameObject HighlightedAmmo;

	public GameObject HighlightedArrow;

	public GameObject LeftButton;

	public GameObject RightButton;

	/// <summary>
	/// Indexed by level number minus one in set_level_number and LevelAnimate.
	/// </summary>
	public GameObject[] LevelButtonsToBeAnimate;

	public Scrollbar ScrollBarOfLevels;

	public GameObject LoadingCamera;

	public GameObject main_canvas;

	public GameObject loading_canvas;

	public GameObject remove_ad_popup_panel;

	/// <summary>
	/// True until set_level_number runs; it decides where Update reads currentLevelIndex from.
	/// </summary>
	private bool noLevelPicked = true;

	private int currentLevelIndex;

	public GameObject[] lvl_selct_ads;

	public Image mission_desp_frame_orignal;

	public Sprite mission_desp_frame1;

	public Sprite mission_desp_frame2;

	public Text mission_statment_text;

	public Color normal_level_color_heading;

	public Color special_level_color_heading;

	public GameObject guns_inap_offer_panel;

	public GameObject guns_inap_offer_panel_quit;

	/// <summary>
	/// gameplay sets this to 2 before either load path reads it.
	/// </summary>
	[Header("Scene Index")]
	public int _scene_index;

	[Space]
	[Header("Loading Text Components")]
	public Text _loading_percentage;

	[Space]
	[Header("Loading Bar")]
	public Image _loading_bar;

	public GameObject play_btn_highlighter;

	/// <summary>
	/// Set by show_ad_lvlsec_fun and read 2 s later by off_for_Above_fun.
	/// </summary>
	private int adPanelIndex;
}
