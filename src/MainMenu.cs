/*
 * Runs the main-menu scene's UI: it decides which panel is visible, persists music and sound
 * settings, runs the rating prompt and the first-run and free-coin rewards, and forwards purchases
 * to the ads manager by numeric deal index. Start builds the initial layout from PlayerPrefs and
 * GameStat.ReturnToLevelSelection. Update handles Escape and copies the "coins" balance into two
 * labels every frame. Navigation depends on BackString, which records where Back should return,
 * and on five flags that tell Escape which overlay to close on the main menu. Coin rewards are
 * paid 10 coins at a time through chained Invoke calls, each writing PlayerPrefs "coins".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start with no check for an existing value, so it points at the most recently
	/// started menu.
	/// </summary>
	public static MainMenu instance;

	public GameObject MainPanel;

	public GameObject GunSelection;

	public GameObject LevelSelection;

	public GameObject GunUpgradation;

	public GameObject free_coins_panel;

	public GameObject Top_Bar;

	public GameObject money_buton;

	public GameObject Guns;

	public GameObject ClickSound;

	public GameObject SettingPanel;

	public GameObject QuitPanel;

	public GameObject ShopPanel;

	public GameObject MorePanel;

	public GameObject level_selection_tutorial_img;

	public GameObject RecommendPanel;

	public GameObject SorryPanel;

	public GameObject MusicOfMenu;

	public GameObject RewardPanel;

	public GameObject gun_offeer_panel;

	public GameObject gun_lookat_cam;

	public GameObject money_of_reward_freecoins;

	public GameObject rate_us_panel;

	public GameObject[] white_stars;

	public GameObject yes_btn;

	public GameObject no_btn;

	public GameObject later_btn;

	public GameObject rate_us_btn;

	public GameObject bad_rating_text;

	public GameObject good_rating_text;

	public Text rate_us_txt;

	/// <summary>
	/// Back compares this against "", "mainmenu", "GunSelection", "LevelSelection",
	/// "GunUpgradation", "ExtraCoins" and "guns_iap_lvl_selection"; any other value makes Back only
	/// play the click and clear shopflag.
	/// </summary>
	public string BackString;

	public Text MenuScore;

	public Text TopBarScore;

	public Text reward_TopBarScore;

	public Slider MusicSlider;

	public Slider SoundSlider;

	public GameObject AnimatedCoinGameObject;

	/// <summary>
	/// Index of the next coin child to reveal, shared by DoAnimation and ad_coins_anim; first_timer
	/// sets it to 1 and free_coins_reward_panel_off_anim sets it to 0.
	/// </summary>
	private int CoinNumber;

	public GameObject Special1;

	public GameObject Special2;

	public GameObject tutorial_level2_pointing_hand;

	public GameObject[] music_on_off_btns;

	public GameObject[] sound_on_off_btns;

	public int cross_promo_banner_val;

	public int cross_promo_quit_val;

	public GameObject[] cross_promo_banner_imgs;

	public GameObject cross_promo_banner_show_img;

	public GameObject[] cross_promo_quit_imgs;

	public GameObject remove_ads_btn1;

	public GameObject remove_ads_btn2;

	public GameObject special_gun2_noads_btn1;

	public GameObject special_gun2_noads_btn2;

	public string[] ban_promo_links;

	public string[] quit_promo_links;

	public string[] round_lvlSelection_promo_links;

	public GameObject[] anims_for_tutorial_objects;

	/// <summary>
	/// Update pairs entries with flags: 0 with QuitFlag, 1 with settingflag, 2 with shopflag, 3
	/// with gun_offer_flag and 4 with rate_us_flag, so at least five entries are required.
	/// </summary>
	public GameObject[] panelforquit;

	public bool QuitFlag;

	public bool settingflag;

	public bool shopflag;

	public bool gun_offer_flag;

	/// <summary>
	/// When true, Escape calls Back instead of closing main-menu overlays.
	/// </summary>
	public bool not_on_mainmenu;

	public bool rate_us_flag;

	public GameObject reward_btn_mainmenu;

	public GameObject free_coins_result_panel;

	public Color color_for_ad_btn_true;

	public Color color_for_ad_btn_false;

	public DateTime startTime;

	public DateTime endTime;

	public bool isfacebook;

	public bool isyoutube;

	public bool ishare;

	public UnityEngine.UI.Button fb_btn;

	public UnityEngine.UI.Button share_btn;

	public UnityEngine.UI.Button youtube_btn;

	public UnityEngine.UI.Button free_btn;

	public GameObject[] free_coins_img_objs;

	public bool internet_bool;

	public Text internet_text;

	private int coins_val_onfreecoins;

	public GameObject banner_ads_object;

	public GameObject ad_check_image;

	public Text temptext;

    /// <summary>
    /// Static, so the running total survives scene reloads; this class only ever adds to it.
    /// </summary>
    private static int num_coin_add;

	private static int ad_coins_added;

	/// <summary>
	/// FinalFreeCoinTimer rewards a social action only when the player stayed away longer than
	/// this.
	/// </summary>
	private TimeSpan min_away_time = TimeSpan.FromSeconds(5.0);

	/// <summary>
	/// Startup order: a first-run player is sent to the tutorial scene, and a return from gameplay
	/// (ReturnToLevelSelection 1) reopens level selection instead of the main panel.
	/// </summary>
	private void Start()
	{
		instance = this;
		// If the tutorial has not been played, this requests scene 2, but the rest of Start still
		// runs in this frame because LoadScene completes later.
		start_tutorial();
		Time.timeScale = 1f;
		MainPanel.SetActive(true);
		BackString = string.Empty;
		if (GameStat.ReturnToLevelSelection == 1)
		{
			MainPanel.SetActive(false);
			Guns.SetActive(true);
			LevelSelection.SetActive(true);
			Top_Bar.SetActive(true);
			not_on_mainmenu = true;
			BackString = "LevelSelection";
		}
		// On first run both volumes default to 1; without this GetFloat would return 0 and start
		// the game muted.
		if (PlayerPrefs.GetInt("sounds_firsttime") == 0)
		{
			PlayerPrefs.SetFloat("music", 1f);
			PlayerPrefs.SetFloat("sound", 1f);
			PlayerPrefs.SetInt("sounds_firsttime", 1);
		}
		MusicSlider.value = PlayerPrefs.GetFloat("music");
		MusicOfMenu.GetComponent<AudioSource>().volume = MusicSlider.value;
		SoundSlider.value = PlayerPrefs.GetFloat("sound");
		AudioListener.volume = SoundSlider.value;
		// Chosen once per Start and used by both promo_ban_fun_show and open_promo_ban_links, so
		// the shown banner and the opened link stay matched.
		cross_promo_banner_val = UnityEngine.Random.Range(0, cross_promo_banner_imgs.Length);
		if (PlayerPrefs.GetInt("RemoveAds") == 1)
		{
			remove_ads_btn1.SetActive(false);
			remove_ads_btn2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Gun2") == 1)
		{
			special_gun2_noads_btn1.SetActive(false);
			special_gun2_noads_btn2.SetActive(false);
		}
		// While "user" is 0 the coin button is disabled and the tutorial animation objects are
		// shown; any other value reverses both.
		if (PlayerPrefs.GetInt("user") == 0)
		{
			money_buton.GetComponent<Button>().interactable = false;
			for (int i = 0; i < anims_for_tutorial_objects.Length; i++)
			{
				anims_for_tutorial_objects[i].SetActive(true);
			}
		}
		else
		{
			money_buton.GetComponent<Button>().interactable = true;
			for (int j = 0; j < anims_for_tutorial_objects.Length; j++)
			{
				anims_for_tutorial_objects[j].SetActive(false);
			}
		}
		GameStat.skip_level_val = 0;
		// Social rewards already claimed keep their buttons disabled across sessions.
		if (PlayerPrefs.GetInt("youtubeClicked") == 1)
		{
			youtube_btn.interactable = false;
		}
		if (PlayerPrefs.GetInt("FacebookClicked") == 1)
		{
			fb_btn.interactable = false;
		}
		if (PlayerPrefs.GetInt("SHARECLICKED") == 1)
		{
			share_btn.interactable = false;
		}
		// Any exception from the banner request is caught and ignored.
		try
		{
			_ads_manager.Instance._show_admob_Banner_new(GoogleMobileAds.Api.AdPosition.Top, GoogleMobileAds.Api.AdSize.Banner, true);
		}
		catch (Exception)
		{
		}
	}

	public void unity_baner_showing_mainmenu()
	{
	}

	public void promo_ban_fun_show()
	{
		animate_banner_ads();
		cross_promo_banner_show_img.GetComponent<Image>().sprite = cross_promo_banner_imgs[cross_promo_banner_val].GetComponent<Image>().sprite;
	}

	public void promo_ban_fun_hide()
	{
		cross_promo_banner_show_img.SetActive(false);
	}

	/// <summary>
	/// Uses the same index as the banner image, so the link matches what is displayed.
	/// </summary>
	public void open_promo_ban_links()
	{
		Application.OpenURL(ban_promo_links[cross_promo_banner_val]);
	}

	public void open_quit_ban_links(int index)
	{
		Application.OpenURL(quit_promo_links[index]);
	}

	public void round_btn_ads(int index)
	{
		Application.OpenURL(round_lvlSelection_promo_links[index]);
	}

	/// <summary>
	/// Picks one quit-panel image at random and shows only that one; open_quit_ban_links takes its
	/// index from the caller, not from cross_promo_quit_val.
	/// </summary>
	public void quit_panel_ad_changing_fun()
	{
		cross_promo_quit_val = UnityEngine.Random.Range(0, cross_promo_quit_imgs.Length);
		for (int i = 0; i < cross_promo_quit_imgs.Length; i++)
		{
			if (i == cross_promo_quit_val)
			{
				cross_promo_quit_imgs[i].SetActive(true);
			}
			else
			{
				cross_promo_quit_imgs[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// A zero "Tutorial_lvl1" sends the player to scene 2 and records a level-start analytics
	/// event; otherwise the first-visit reward check runs.
	/// </summary>
	public void start_tutorial()
	{
		if (PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
		{
			StopAllCoroutines();
			SceneManager.LoadScene(2);
			string eventName = "Level_1_start_v45";
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			dictionary.Add("start", 1);
			Analytics.CustomEvent(eventName, dictionary);
		}
		else
		{
			first_timer();
		}
	}

	/// <summary>
	/// CoinNumber starts at 1 because RewardPanelClose reveals coin child 0 directly before
	/// DoAnimation takes over.
	/// </summary>
	public void first_timer()
	{
		if (PlayerPrefs.GetInt("user_first_time") == 0)
		{
			reward_TopBarScore.text = PlayerPrefs.GetInt("coins").ToString();
			RewardPanel.SetActive(true);
			CoinNumber = 1;
		}
	}

	private void Update()
	{
		// Escape is ignored until both "user" and "user_first_time" are 1, so it does nothing
		// during the tutorial or before the first reward is collected.
		if (Input.GetKeyUp(KeyCode.Escape) && PlayerPrefs.GetInt("user") == 1 && PlayerPrefs.GetInt("user_first_time") == 1)
		{
			if (!not_on_mainmenu)
			{
				// With no overlay flag set, Escape opens the quit panel; otherwise it closes the
				// first overlay whose flag and panelforquit entry agree.
				if (!QuitFlag && !settingflag && !shopflag && !gun_offer_flag && !rate_us_flag)
				{
					OpenQuit();
					QuitFlag = true;
				}
				else if (panelforquit[0].activeSelf && QuitFlag)
				{
					panelforquit[0].SetActive(false);
					promo_ban_fun_show();
					QuitFlag = false;
				}
				else if (panelforquit[1].activeSelf && settingflag)
				{
					settingflag = false;
					panelforquit[1].SetActive(false);
					promo_ban_fun_show();
					try
					{
					}
					catch (Exception)
					{
					}
				}
				else if (panelforquit[2].activeSelf && shopflag)
				{
					shopflag = false;
					panelforquit[2].SetActive(false);
				}
				else if (panelforquit[3].activeSelf && gun_offer_flag)
				{
					gun_offer_flag = false;
					gun_offer_off();
				}
				else if (panelforquit[4].activeSelf && rate_us_flag)
				{
					RateUS_close();
				}
			}
			if (not_on_mainmenu)
			{
				Back();
			}
		}
		// Refreshed every frame, so chained coin additions made elsewhere appear immediately.
		MenuScore.text = PlayerPrefs.GetInt("coins").ToString();
		TopBarScore.text = PlayerPrefs.GetInt("coins").ToString();
		// While the main panel is showing, gun models stay hidden and the top bar is hidden unless
		// the shop is open.
		if (MainPanel.activeInHierarchy)
		{
			Guns.SetActive(false);
			if (!ShopPanel.activeInHierarchy)
			{
				Top_Bar.SetActive(false);
			}
		}
	}

	public void gun_offer()
	{
		UnityEngine.Object.Instantiate(ClickSound);
		MainPanel.SetActive(false);
		gun_offeer_panel.SetActive(true);
		Top_Bar.SetActive(true);
		// Lets Back return to the main menu, and the flag lets Escape close the offer.
		BackString = "mainmenu";
		gun_offer_flag = true;
	}

	/// <summary>
	/// Does not clear gun_offer_flag; Update clears it before calling this.
	/// </summary>
	public void gun_offer_off()
	{
		MainPanel.SetActive(true);
		gun_offeer_panel.SetActive(false);
		Top_Bar.SetActive(false);
	}

	public void Play()
	{
		not_on_mainmenu = true;
		promo_ban_fun_show();
		UnityEngine.Object.Instantiate(ClickSound);
		MainPanel.SetActive(false);
		GunSelection.SetActive(true);
		Guns.SetActive(true);
		Top_Bar.SetActive(true);
		// Back from "GunSelection" restores the main panel.
		BackString = "GunSelection";
	}

	/// <summary>
	/// Each branch closes the shop if it is open; otherwise it steps back one level. The checks run
	/// top to bottom, so when the LevelSelection and GunUpgradation branches rewrite BackString to
	/// "GunSelection", the GunSelection check has already passed and one press moves back only one
	/// level. Reordering the checks would make one press skip two levels.
	/// </summary>
	public void Back()
	{
		shopflag = false;
		UnityEngine.Object.Instantiate(ClickSound);
		// Empty BackString means the main menu, where only the shop and the top bar need closing.
		if (BackString == string.Empty)
		{
			ShopPanel.SetActive(false);
			Top_Bar.SetActive(false);
		}
		if (BackString == "mainmenu")
		{
			if (!ShopPanel.activeInHierarchy)
			{
				MainPanel.SetActive(true);
				gun_offer_flag = false;
				gun_offeer_panel.SetActive(false);
			}
			else
			{
				ShopPanel.SetActive(false);
			}
			promo_ban_fun_show();
		}
		if (BackString == "GunSelection")
		{
			if (!ShopPanel.activeInHierarchy)
			{
				MainPanel.SetActive(true);
				not_on_mainmenu = false;
				GunSelection.SetActive(false);
			}
			else
			{
				ShopPanel.SetActive(false);
			}
			promo_ban_fun_show();
		}
		if (BackString == "LevelSelection")
		{
			if (!ShopPanel.activeInHierarchy)
			{
				GunSelection.SetActive(true);
				GunSelection.GetComponent<GunSelection>().start_changed();
				LevelSelection.SetActive(false);
				BackString = "GunSelection";
				RecommendPanel.SetActive(false);
			}
			else
			{
				ShopPanel.SetActive(false);
			}
			promo_ban_fun_show();
		}
		if (BackString == "GunUpgradation")
		{
			if (!ShopPanel.activeInHierarchy)
			{
                // Resets the upgrade component's state and button colours before leaving the
                // upgrade screen.
                gameObject.GetComponent<UpgradationOfGuns>().MyFun();
				gameObject.GetComponent<UpgradationOfGuns>().k = 0;
				gameObject.GetComponent<UpgradationOfGuns>().l = 0;
				gameObject.GetComponent<UpgradationOfGuns>().m = 0;
				gameObject.GetComponent<UpgradationOfGuns>().n = 0;
				gameObject.GetComponent<UpgradationOfGuns>().butons_normal_color();
				GunUpgradation.SetActive(false);
				GunSelection.SetActive(true);
				BackString = "GunSelection";
				// Re-enables rotation and colliders on the first child of the first five guns, so
				// Guns must hold at least five entries.
				for (int i = 0; i < 5; i++)
				{
					GunSelection.GetComponent<GunSelection>().Guns[i].transform.GetChild(0).GetComponent<rotate_object>()
						.enabled = true;
					GunSelection.GetComponent<GunSelection>().Guns[i].transform.GetChild(0).GetComponent<BoxCollider>()
						.enabled = true;
				}
				// The main camera follows the first object tagged "GUN" again, with the preview
				// offset restored.
				GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("GUN").transform;
				gun_lookat_cam.GetComponent<MyCameraFollow>().offset = new Vector3(0.18f, 0.31f, -0.7f);
			}
			else
			{
				ShopPanel.SetActive(false);
			}
			// Shows the top bar's first child the first time the player leaves the upgrade screen;
			// this also runs when Back only closed the shop.
			if (PlayerPrefs.GetInt("Upgrade_Tutorial") == 0)
			{
				PlayerPrefs.SetInt("Upgrade_Tutorial", 1);
				Top_Bar.transform.GetChild(0).gameObject.SetActive(true);
			}
		}
		if (BackString == "ExtraCoins")
		{
			if (!ShopPanel.activeInHierarchy)
			{
				MainPanel.SetActive(true);
				not_on_mainmenu = false;
				free_coins_panel.SetActive(false);
			}
			else
			{
				ShopPanel.SetActive(false);
			}
			promo_ban_fun_show();
		}
		// BackString stays unchanged, so each Back while the gun offer is open reopens its quit
		// confirmation.
		if (BackString == "guns_iap_lvl_selection")
		{
			MyLevelSelection.instance.guns_inap_offer_panel_quit.SetActive(true);
		}
	}

	public void OpenSettings()
	{
		SettingPanel.SetActive(true);
		CcClass.post_show_inter(1, 0L);
		promo_ban_fun_hide();
		settingflag = true;
	}

	public void CloseSettings()
	{
		SettingPanel.SetActive(false);
		promo_ban_fun_show();
		settingflag = false;
		try
		{
		}
		catch (Exception)
		{
		}
	}

	public void OpenShop()
	{
		ShopPanel.SetActive(true);
		Top_Bar.SetActive(true);
		// shopflag is set only on the main menu, because elsewhere Escape goes through Back, which
		// closes the shop itself.
		if (!not_on_mainmenu)
		{
			shopflag = true;
		}
		promo_ban_fun_show();
		CcClass.post_show_inter(1, 0L);
	}

	public void CloseShop()
	{
		if (!not_on_mainmenu)
		{
			shopflag = false;
		}
		ShopPanel.SetActive(false);
	}

	public void OpenQuit()
	{
		QuitPanel.SetActive(true);
	}

	/// <summary>
	/// Also reactivates the main panel.
	/// </summary>
	public void CloseQuit()
	{
		promo_ban_fun_show();
		QuitPanel.SetActive(false);
		QuitFlag = false;
		MainPanel.SetActive(true);
	}

	public void YesQuit()
	{
		Application.Quit();
	}

	public void OpenMore()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void CloseMore()
	{
		MorePanel.SetActive(false);
	}

	public void MoreYes()
	{
		MorePanel.SetActive(false);
	}

	public void GetItNow()
	{
		SorryPanel.SetActive(false);
		ShopPanel.SetActive(true);
	}

	public void GetCoinsPlus()
	{
		OpenShop();
	}

	/// <summary>
	/// active_gun_val 1 opens the coin shop, values above 1 start that gun's purchase, and 0 or
	/// less does nothing.
	/// </summary>
	public void guns_GetCoinsPlus()
	{
		if (GunSelection.GetComponent<GunSelection>().active_gun_val == 1)
		{
			OpenShop();
		}
		else if (GunSelection.GetComponent<GunSelection>().active_gun_val > 1)
		{
			open_guns_iap();
		}
	}

	public void RateUS()
	{
		rate_us_panel.SetActive(true);
		rate_us_flag = true;
	}

	public void RateUS_close()
	{
		rate_us_panel.SetActive(false);
		rate_us_flag = false;
	}

	public void Rate_now()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID");
		rate_us_panel.SetActive(false);
		rate_us_flag = false;
	}

	/// <summary>
	/// The panel's Animator is disabled first. One to three stars, and also 0 or negative counts,
	/// show the feedback yes/no buttons; four or five show rate/later. For example, count 4 shows
	/// stars 0–3 and the rate buttons. Counts above 5 change nothing else. white_stars needs at
	/// least five entries.
	/// </summary>
	public void rate_us_count(int count)
	{
		rate_us_panel.GetComponent<Animator>().enabled = false;
		if (count <= 3)
		{
			for (int i = 0; i < 5; i++)
			{
				white_stars[i].SetActive(false);
			}
			for (int j = 0; j < count; j++)
			{
				white_stars[j].SetActive(true);
			}
			later_btn.SetActive(false);
			rate_us_btn.SetActive(false);
			yes_btn.SetActive(true);
			no_btn.SetActive(true);
			rate_us_txt.text = " Please give us feedback to help us improve";
			good_rating_text.SetActive(false);
			bad_rating_text.SetActive(true);
		}
		else if (count > 3 && count <= 5)
		{
			for (int k = 0; k < 5; k++)
			{
				white_stars[k].SetActive(false);
			}
			for (int l = 0; l < count; l++)
			{
				white_stars[l].SetActive(true);
			}
			rate_us_txt.text = " Awesome! Please rate our game on Play Store";
			later_btn.SetActive(true);
			rate_us_btn.SetActive(true);
			yes_btn.SetActive(false);
			no_btn.SetActive(false);
			good_rating_text.SetActive(true);
			bad_rating_text.SetActive(false);
		}
	}

	/// <summary>
	/// Timeline: child 0 appears now, DoAnimation reveals children 1 to 9 at 0.15 s intervals (the
	/// last at 1.35 s), and the panel closes at 1.5 s.
	/// </summary>
	public void RewardPanelClose()
	{
		Invoke("RewardPanelClose2", 1.5f);
		AnimatedCoinGameObject.transform.GetChild(0).gameObject.SetActive(true);
		Invoke("DoAnimation", 0.15f);
	}

	private void DoAnimation()
	{
		AnimatedCoinGameObject.transform.GetChild(CoinNumber).gameObject.SetActive(true);
		// The check happens before the increment: CoinNumber 9 shows child 9 and stops the chain,
		// so the coin object needs at least ten children.
		if (CoinNumber <= 8)
		{
			CoinNumber++;
			Invoke("DoAnimation", 0.15f);
		}
	}

	private void RewardPanelClose2()
	{
		RewardPanel.SetActive(false);
		AnimatedCoinGameObject.SetActive(false);
	}

	/// <summary>
	/// Adds 10 coins per call and schedules the next call through Invoke. Starting from 0, the
	/// chain stops after 200 calls, once num_coin_add reaches 2000, so the first reward pays 2000
	/// coins. Because num_coin_add is not reset here, a later call in the same session adds 10 and
	/// stops.
	/// </summary>
	public void AddCoinsToReward()
	{
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10);
		reward_TopBarScore.text = PlayerPrefs.GetInt("coins").ToString();
		num_coin_add += 10;
		if (num_coin_add < 2000)
		{
			Invoke("AddCoinsToReward", 0.002f);
		}
		PlayerPrefs.SetInt("user_first_time", 1);
	}

	/// <summary>
	/// While the offer panel is open, BackString routes Back to the offer's quit confirmation;
	/// closing it restores level-selection navigation.
	/// </summary>
	public void open_gunoffer_panel(bool value)
	{
		MyLevelSelection.instance.guns_inap_offer_panel.SetActive(value);
		BackString = (value ? "guns_iap_lvl_selection" : "LevelSelection");
	}

	public void privacy_policy()
	{
		Application.OpenURL("http://www.studio.example/home/privacypolicy");
	}

	public void about_us()
	{
		Application.OpenURL("https://www.studio.example/home/about");
	}

	public void website()
	{
		Application.OpenURL("http://www.studio.example/");
	}

	/// <summary>
	/// state is 0 (off) or 1 (on) and is saved directly as the volume. The toggle button at index state
	/// is hidden and the others are shown, so the visible button always switches to the other
	/// state.
	/// </summary>
	public void music(int state)
	{
		PlayerPrefs.SetFloat("music", state);
		for (int i = 0; i < music_on_off_btns.Length; i++)
		{
			if (i == state)
			{
				music_on_off_btns[i].SetActive(false);
			}
			else
			{
				music_on_off_btns[i].SetActive(true);
			}
		}
		MusicOfMenu.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
	}

	/// <summary>
	/// Slider callback: saves and applies the value immediately.
	/// </summary>
	public void music_vol()
	{
		PlayerPrefs.SetFloat("music", MusicSlider.value);
		MusicOfMenu.GetComponent<AudioSource>().volume = MusicSlider.value;
	}

	/// <summary>
	/// Unlike music, this sets the global AudioListener volume, which scales every sound, including
	/// the menu music.
	/// </summary>
	public void sound(int state)
	{
		PlayerPrefs.SetFloat("sound", state);
		for (int i = 0; i < sound_on_off_btns.Length; i++)
		{
			if (i == state)
			{
				sound_on_off_btns[i].SetActive(false);
			}
			else
			{
				sound_on_off_btns[i].SetActive(true);
			}
		}
		AudioListener.volume = PlayerPrefs.GetFloat("sound");
	}

	public void sound_vol()
	{
		AudioListener.volume = SoundSlider.value;
		PlayerPrefs.SetFloat("sound", SoundSlider.value);
	}

	public void free_coins()
	{
		_ads_manager.Instance._show_rewarded_unity_admob(1);
	}

	/// <summary>
	/// BackString "ExtraCoins" makes Back return to the main panel.
	/// </summary>
	public void free_coins_fun()
	{
		not_on_mainmenu = true;
		UnityEngine.Object.Instantiate(ClickSound);
		MainPanel.SetActive(false);
		Top_Bar.SetActive(true);
		BackString = "ExtraCoins";
		free_coins_panel.SetActive(true);
	}

	public void youtube_free_coins_fun()
	{
		// Exactly one pending flag is set before leaving the app; FinalFreeCoinTimer reads it to
		// choose the reward.
		isyoutube = true;
		isfacebook = false;
		ishare = false;
		Application.OpenURL("https://www.youtube.com/channel/YOUTUBE_CHANNEL_ID");
	}

	public void facebook_free_coins_fun()
	{
		isfacebook = true;
		isyoutube = false;
		ishare = false;
		Application.OpenURL("https://www.facebook.com/FACEBOOK_PAGE_ID");
	}

	public void shareit_free_coins_fun()
	{
		ishare = true;
		isyoutube = false;
		isfacebook = false;
		ShareApp.instance.shareText();
	}

	public void EmailUs_free_gift()
	{
		string to = "support@studio.example";
		string subject = MyEscapeURL("New Sniper Shooting 2019: Promo Code");
		string body = MyEscapeURL("Please give me promo code\n\n\n\n________\n\n\n\n________");
		Application.OpenURL("mailto:" + to + "?subject=" + subject + "&body=" + body);
	}

	/// <summary>
	/// EscapeURL encodes spaces as '+', which mailto bodies show literally, so they become %20.
	/// Literal '+' characters in the input are already encoded as %2B and are unaffected.
	/// </summary>
	private string MyEscapeURL(string url)
	{
		return WWW.EscapeURL(url).Replace("+", "%20");
	}

	public void InitilizeFreeCoinTimer()
	{
		// Must be called before the player leaves the app, or FinalFreeCoinTimer measures from an
		// old or default start time.
		startTime = DateTime.Now;
	}

	/// <summary>
	/// A social reward counts only if the player was away more than min_away_time (5 s) since
	/// InitilizeFreeCoinTimer. For example, returning after 3 s fails and clears all three pending
	/// flags.
	/// </summary>
	public void FinalFreeCoinTimer()
	{
		endTime = DateTime.Now;
		TimeSpan timeSpan = endTime - startTime;
		if (timeSpan > min_away_time)
		{
			// YouTube is checked first and pays 5000; Facebook and share pay 1000. Each success
			// disables its own button, enables free_btn and re-enables any unclaimed social
			// buttons.
			if (isyoutube)
			{
				PlayerPrefs.SetInt("youtubeClicked", 1);
				youtube_btn.interactable = false;
				isyoutube = false;
				free_btn.interactable = true;
				if (PlayerPrefs.GetInt("SHARECLICKED") == 0)
				{
					share_btn.interactable = true;
				}
				if (PlayerPrefs.GetInt("FacebookClicked") == 0)
				{
					fb_btn.interactable = true;
				}
				coins_val_onfreecoins = 5000;
			}
			else if (isfacebook)
			{
				PlayerPrefs.SetInt("FacebookClicked", 1);
				fb_btn.interactable = false;
				isfacebook = false;
				free_btn.interactable = true;
				if (PlayerPrefs.GetInt("youtubeClicked") == 0)
				{
					youtube_btn.interactable = true;
				}
				if (PlayerPrefs.GetInt("SHARECLICKED") == 0)
				{
					share_btn.interactable = true;
				}
				coins_val_onfreecoins = 1000;
			}
			else if (ishare)
			{
				PlayerPrefs.SetInt("SHARECLICKED", 1);
				share_btn.interactable = false;
				ishare = false;
				free_btn.interactable = true;
				if (PlayerPrefs.GetInt("youtubeClicked") == 0)
				{
					youtube_btn.interactable = true;
				}
				if (PlayerPrefs.GetInt("FacebookClicked") == 0)
				{
					fb_btn.interactable = true;
				}
				coins_val_onfreecoins = 1000;
			}
			// If no flag was pending, the result panel still opens with whatever
			// coins_val_onfreecoins already holds.
			free_coins_reward_complete();
		}
		else
		{
			isfacebook = false;
			isyoutube = false;
			ishare = false;
			free_coins_reward_failed();
		}
	}

	public void free_coins_reward_complete()
	{
		free_coins_result_panel.SetActive(true);
		free_coins_result_panel.transform.GetChild(1).GetComponent<Text>().text = "Collect your reward " + coins_val_onfreecoins + " coins";
		// Child 1 holds the message and child 2 is shown only on success.
		free_coins_result_panel.transform.GetChild(2).gameObject.SetActive(true);
	}

	public void free_coins_reward_failed()
	{
		free_coins_result_panel.SetActive(true);
		free_coins_result_panel.transform.GetChild(1).GetComponent<Text>().text = "We are sorry, something went wrong";
		free_coins_result_panel.transform.GetChild(2).gameObject.SetActive(false);
		// The failure panel closes itself after 3 s.
		Invoke("free_coins_reward_panel_off", 3f);
	}

	public void free_coins_reward_panel_off()
	{
		money_of_reward_freecoins.SetActive(false);
		free_coins_result_panel.SetActive(false);
	}

	/// <summary>
	/// Starts the coin reveal at 0.15 s and the coin payout chain at once, then closes the panel at
	/// 2 s; it shares CoinNumber with DoAnimation.
	/// </summary>
	public void free_coins_reward_panel_off_anim()
	{
		money_of_reward_freecoins.SetActive(true);
		CoinNumber = 0;
		Invoke("ad_coins_anim", 0.15f);
		Invoke("ad_coins", 0.002f);
		Invoke("free_coins_reward_panel_off", 2f);
	}

	/// <summary>
	/// ad_coins_added is raised before the check, so a 5000 reward adds 10 coins on 500 calls, and the 501st
	/// call resets both counters to 0 for the next reward.
	/// </summary>
	private void ad_coins()
	{
		ad_coins_added += 10;
		if (ad_coins_added <= coins_val_onfreecoins)
		{
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10);
			Invoke("ad_coins", 0.002f);
		}
		else
		{
			// Both counters are cleared so the next reward starts from zero.
			coins_val_onfreecoins = 0;
			ad_coins_added = 0;
		}
	}

	private void ad_coins_anim()
	{
		// Reveals one child every 0.15 s; after the last child, all are hidden again.
		if (CoinNumber < money_of_reward_freecoins.transform.childCount)
		{
			money_of_reward_freecoins.transform.GetChild(CoinNumber).gameObject.SetActive(true);
			CoinNumber++;
			Invoke("ad_coins_anim", 0.15f);
			return;
		}
		for (int i = 0; i < money_of_reward_freecoins.transform.childCount; i++)
		{
			money_of_reward_freecoins.transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Turns the banner object off and back on 0.5 s later.
	/// </summary>
	public void animate_banner_ads()
	{
		banner_ads_object.SetActive(false);
		Invoke("banner_animate_ads", 0.5f);
	}

	public void banner_animate_ads()
	{
		banner_ads_object.SetActive(true);
	}

	/// <summary>
	/// Each of these wrappers passes a fixed deal index, from 0 to 18, to inAppDeals.
	/// </summary>
	public void in_app_removeads()
	{
		_ads_manager.Instance.inAppDeals(0);
	}

	public void in_app_5000()
	{
		_ads_manager.Instance.inAppDeals(1);
	}

	public void in_app_10000()
	{
		_ads_manager.Instance.inAppDeals(2);
	}

	public void in_app_15000()
	{
		_ads_manager.Instance.inAppDeals(3);
	}

	public void in_app_15000_noads()
	{
		_ads_manager.Instance.inAppDeals(4);
	}

	public void in_app_buygun_noads()
	{
		_ads_manager.Instance.inAppDeals(5);
	}

	public void in_app_buygun2()
	{
		_ads_manager.Instance.inAppDeals(6);
	}

	public void in_app_special_gun2()
	{
		// Does nothing until "level_complete" is at least 10; the next method requires 20.
		if (PlayerPrefs.GetInt("level_complete") >= 10)
		{
			_ads_manager.Instance.inAppDeals(7);
		}
	}

	public void in_app_special_gun3()
	{
		if (PlayerPrefs.GetInt("level_complete") >= 20)
		{
			_ads_manager.Instance.inAppDeals(8);
		}
	}

	public void t2_gun3_IAP()
	{
		_ads_manager.Instance.inAppDeals(9);
	}

	public void t3_gun1_IAP()
	{
		_ads_manager.Instance.inAppDeals(10);
	}

	public void t3_gun2_IAP()
	{
		_ads_manager.Instance.inAppDeals(11);
	}

	public void t3_gun3_IAP()
	{
		_ads_manager.Instance.inAppDeals(12);
	}

	/// <summary>
	/// Maps active_gun_val 2–6 to deals 6, 9, 10, 11 and 12; other values start no purchase.
	/// </summary>
	public void open_guns_iap()
	{
		if (GunSelection.GetComponent<GunSelection>().active_gun_val == 2)
		{
			in_app_buygun2();
		}
		if (GunSelection.GetComponent<GunSelection>().active_gun_val == 3)
		{
			t2_gun3_IAP();
		}
		if (GunSelection.GetComponent<GunSelection>().active_gun_val == 4)
		{
			t3_gun1_IAP();
		}
		if (GunSelection.GetComponent<GunSelection>().active_gun_val == 5)
		{
			t3_gun2_IAP();
		}
		if (GunSelection.GetComponent<GunSelection>().active_gun_val == 6)
		{
			t3_gun3_IAP();
		}
	}

	public void t2_gun1_IAP_LS_panel()
	{
		_ads_manager.Instance.inAppDeals(13);
	}

	public void t2_gun2_IAP_LS_panel()
	{
		_ads_manager.Instance.inAppDeals(14);
	}

	public void t2_gun3_IAP_LS_panel()
	{
		_ads_manager.Instance.inAppDeals(15);
	}

	public void t3_gun1_IAP_LS_panel()
	{
		_ads_manager.Instance.inAppDeals(16);
	}

	public void t3_gun2_IAP_LS_panel()
	{
		_ads_manager.Instance.inAppDeals(17);
	}

	public void t3_gun3_IAP_LS_panel()
	{
		_ads_manager.Instance.inAppDeals(18);
	}

	/// <summary>
	/// Maps val 1–6 to deals 13–18; other values do nothing.
	/// </summary>
	public void open_guns_iap_level_selection(int val)
	{
		if (val == 1)
		{
			t2_gun1_IAP_LS_panel();
		}
		if (val == 2)
		{
			t2_gun2_IAP_LS_panel();
		}
		if (val == 3)
		{
			t2_gun3_IAP_LS_panel();
		}
		if (val == 4)
		{
			t3_gun1_IAP_LS_panel();
		}
		if (val == 5)
		{
			t3_gun2_IAP_LS_panel();
		}
		if (val == 6)
		{
			t3_gun3_IAP_LS_panel();
		}
	}
}
