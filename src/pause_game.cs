/*
 * Controls the in-level pause menu, end-of-level navigation, the shop panel and the rating prompt,
 * and shares state with other scenes through static flags. Update toggles pause on the Pause
 * button or Escape only when the "user" pref is 1, neither the fail nor the complete panel is
 * showing, and other scripts report play as active. Update also copies the coins pref into three
 * labels every frame. pause freezes time, disables touch input and shows a banner ad, and
 * resume_game reverses those steps. Navigation methods set time scale back to 1 before loading a
 * scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using Stores;



public class pause_game : MonoBehaviour {
    public static pause_game instance;    
    public GameObject touch_canvas, pause_canvas, loading_canvas, action_Camera, top_bar, shop;
    public Text out_of_ammo;
    public GameObject coins_text, coins_text_fail,coins_complete, bullets_text;
    /// <summary>
    /// These flags are static so they outlive a scene load; levelSelection.Awake reads level_panel
    /// and clears it.
    /// </summary>
    public static bool level_panel,gun_up;
    public GameObject[] white_stars;
    public GameObject yes_btn, no_btn, later_btn, rate_us_btn;

    public GameObject rateus_panel, good_rating_text, bad_rating_text;
    public Text rate_us_txt;
    public Text[] rate_us_text_catagory;
    public Slider slide;
    private string level_name;
    public Gun[] gun;
    private bool Ads, pause_bool;
    private int level_num;
    private Canvas touch;
    public GameObject FailPanel, CompletePanel;
    public bool PauseFlag;
	public GameObject cross_promo_banner_show_img;
	/// <summary>
	/// Index of the banner chosen by promo_ban_fun_show; open_promo_ban_links reuses it for
	/// ban_promo_links, so the two arrays must line up entry for entry.
	/// </summary>
	public int cross_promo_banner_val;
	public GameObject[] cross_promo_banner_imgs;
	public string[] ban_promo_links;

	void Start () {
        // instance is set in Start, not Awake, so other scripts can't rely on it during their own
        // Awake.
        instance = this;
        later_btn.SetActive(false);
        rate_us_btn.SetActive(false);
        pause_bool = false;
        top_bar.SetActive(false);
        level_panel = false;
        gun_up = false;

        action_Camera.SetActive(false);

        touch = touch_canvas.GetComponent<Canvas>();
        pause_canvas.SetActive(false);
        bullets_text.SetActive(true);
        coins_text.SetActive(true);
        coins_text_fail.SetActive(true);
        coins_complete.SetActive(true);
          // instructions waits one second of scaled time, then calls Instruction_panel to enable
          // the camera and touch input.
          StartCoroutine("instructions");


    }
    IEnumerator instructions()
    {
        yield return new WaitForSeconds(1);
        Instruction_panel();
    }
	// Update is called once per frame
	void Update () {

        if (ControlFreak2.CF2Input.GetButtonDown("Pause") || Input.GetKeyDown(KeyCode.Escape))
        {
            if (PlayerPrefs.GetInt("user") == 1 && !FailPanel.activeInHierarchy && !CompletePanel.activeInHierarchy  && GameObject.Find("Weltarex Script").GetComponent<GameStat>().CheckPauseFlag && Gun.Active && !mission_briefing_script.instance.briefing_bool)
            {
                // PauseFlag picks the direction of the toggle; resuming also needs the shop panel
                // to be closed, so Escape inside the shop leaves the game paused.
                if (PauseFlag == false)
                {
                    pause();

                }
                else if (PauseFlag == true && shop.activeInHierarchy == false)
                {

                    resume_game();
                }
            }
        }
        coins_text.GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
        coins_text_fail.GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
        coins_complete.GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
    }

	public void promo_ban_fun_show()
	{
		// The int overload excludes the upper bound, so the index runs from 0 to Length - 1.
		cross_promo_banner_val = UnityEngine.Random.Range(0, cross_promo_banner_imgs.Length);
		cross_promo_banner_show_img.GetComponent<Image>().sprite = cross_promo_banner_imgs[cross_promo_banner_val].GetComponent<Image>().sprite;
	}
	public void open_promo_ban_links(){
		Application.OpenURL (ban_promo_links [cross_promo_banner_val]);
	}

	// for pausing and resuming game


	public void pause(){
		promo_ban_fun_show ();
        try {
            PauseFlag = true;
            pause_bool = true;
            top_bar.SetActive(true);
            action_Camera.SetActive(false);

            // gun is indexed by the "gun" pref, so it needs an entry for every gun value.
            gun[PlayerPrefs.GetInt("gun")].Zooming = false;
            pause_canvas.SetActive(true);
            // Play stops behind the pause menu; resume_game and the panel's exits set it back to 1.
            Time.timeScale = 0;

            touch.enabled = false;
            IndicatorViewer.StopTracking();
            // Muting happens only when the saved sound pref is exactly 1.0, which matches the
            // check in resume_game that turns the volume back up.
            if (PlayerPrefs.GetFloat("sound") == 1.0f)
            {
                AudioListener.volume = 0;
            }
            try {
                // The ad call has its own try so a failure there skips nothing else; an earlier
                // exception goes to the outer catch, and steps that already ran stay applied.
                _ads_manager.Instance._show_admob_Banner_new(GoogleMobileAds.Api.AdPosition.TopRight, GoogleMobileAds.Api.AdSize.MediumRectangle);
            } catch (System.Exception) {
            }
        } catch (System.Exception) {
        }
    }

    public void resume_game(){
        PauseFlag = false;
        if(PlayerPrefs.GetFloat("sound") == 1.0f){
            AudioListener.volume = 1;
        }

        top_bar.SetActive(false);

        action_Camera.SetActive(true);

        touch.enabled = true;

        pause_canvas.SetActive(false);
        Time.timeScale = 1;
        IndicatorViewer.StartTracking();

        try {
            _ads_manager.Instance.hideBanner();
        } catch (System.Exception) {
        }
    }
    public void load_levels()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Menu Scene");
        GameStat.ReturnToLevelSelection=1;  
    }

    public void load_home()
    {
        Time.timeScale = 1;
        if (CompletePanel.activeInHierarchy)
        {
			// For level_num 48 no scene is loaded here; mission_briefing_script's last-level promo
			// handles the exit instead.
			if (PlayerPrefs.GetInt ("level_num") != 48) {
				_ads_manager.Instance.Comp_ad();
				Application.LoadLevel("Menu Scene");
			} else {
				mission_briefing_script.instance.promo_init_fun_show_last_level_home ();
			}
        }
        else
        {
            // Leaving from the pause or fail screen destroys the banner first, and that call is
            // guarded so a failure doesn't stop the scene load.
            try {
                _ads_manager.Instance.DestroyBanner();
            } catch (System.Exception) { }
            Application.LoadLevel("Menu Scene");
        }
    }
    public void next()
    {
        Time.timeScale = 1;
        StartCoroutine("Wait");
        // Setting level_panel makes the menu scene open on the mission list once load_home
        // switches scenes.
        level_panel = true;
        level_num = PlayerPrefs.GetInt("level_num")-1;
        load_home();
    }

    public void quit() {
    }

    public IEnumerator Wait()
    {       
        bullets_text.SetActive(false);
        coins_text.SetActive(false);
        out_of_ammo.enabled = false;
        loading_canvas.SetActive(true);
        yield return new WaitForSeconds(3);
        loading_canvas.SetActive(false);
        bullets_text.SetActive(true);
        coins_text.SetActive(true);
    }

    public IEnumerator Wait1()
    {

        bullets_text.SetActive(false);
        coins_text.SetActive(false);
        out_of_ammo.enabled = false;
        loading_canvas.SetActive(true);
        yield return new WaitForSeconds(3);       
        Application.LoadLevel("Menu Scene");
        loading_canvas.SetActive(false);
     
    }

    public void restart_level()
    {
        Time.timeScale = 1;
        // try_counter goes up by one on each restart.
        PlayerPrefs.SetInt("try_counter", PlayerPrefs.GetInt("try_counter") + 1);

        // The ammo_pack pref is reset from the ammo pref, so the restarted level begins with that
        // count.
        PlayerPrefs.SetInt("ammo_pack", PlayerPrefs.GetInt("ammo"));
        out_of_ammo.enabled = false;
        StartCoroutine("Wait");
        
        if (PlayerPrefs.GetFloat("sound") == 1.0f) {
            AudioListener.volume = 0;
        }

		// This mirrors load_home. A completed level other than 48 reloads MyLevels, and level 48
		// is handed to mission_briefing_script. A restart from the pause or fail screen shows
		// Comp_ad before reloading.
		if (CompletePanel.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("level_num") != 48) {
				try {
                    _ads_manager.Instance.DestroyBanner();
                } catch (System.Exception) { }
                Application.LoadLevel ("MyLevels");
			} else {
				mission_briefing_script.instance.promo_init_fun_show_last_level_restart ();
			}
		} else {
                _ads_manager.Instance.Comp_ad();
                try {
                    _ads_manager.Instance.DestroyBanner();
                } catch (System.Exception) { }
                Application.LoadLevel ("MyLevels");
		}
		// This check runs after the reload has been requested; it clears Tutorial_lvl1 when a
		// user-0 player restarts level_num 0.
		if (PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 1 && PlayerPrefs.GetInt("level_num") == 0)
		{
			PlayerPrefs.SetInt ("Tutorial_lvl1",0);
			print ("hello "+PlayerPrefs.GetInt ("Tutorial_lvl1"));

		}
    }

    public void level_panel_scene() {
        level_panel = true;
    }

    public void Gun_up_scene() {
        gun_up = true;
    }

    public void Instruction_panel() {
        Time.timeScale = 1;
        action_Camera.SetActive(true);


        // Instruction_panel also sets Time.timeScale to 1, which ends any pause applied before it
        // runs.
        touch.enabled = true;
    }

    public void Shop_show()
    {
        // Opening the shop hides the banner, and Shop_close does not show it again.
        shop.SetActive(true);
        try {
            _ads_manager.Instance.hideBanner();
        } catch (System.Exception) { }
    }

    public void Shop_close()
    {
        shop.SetActive(false);
               
    }

    public void rate_us_count (int count){
        rateus_panel.GetComponent<Animator>().enabled = false;
        // Counts of 3 or less show the feedback buttons; 4 or 5 show the store-rating buttons.
        // With count 2, all five stars are hidden and then white_stars[0] and [1] are relit. A
        // count of 0 or less only clears the stars, and a count above 5 changes nothing.
        // white_stars needs five entries.
        if (count <= 3)
        {
            for (int i = 0; i < 5; i++)
            {
                white_stars[i].SetActive(false);
            }
            for (int i = 0; i < count; i++)
            {
                white_stars[i].SetActive(true);
            }
            later_btn.SetActive(false);
            rate_us_btn.SetActive(false);
            yes_btn.SetActive(true);
            no_btn.SetActive(true);
            rate_us_txt.text = " Please give us feedback to help us improve";
            good_rating_text.SetActive(false);
            bad_rating_text.SetActive(true);

        }
        else if(count > 3 && count <= 5){
            for (int i = 0; i < 5; i++)
            {
                white_stars[i].SetActive(false);
            }
            for (int i = 0; i < count; i++)
            {
                white_stars[i].SetActive(true);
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
    public void close_rate_us_panel(){

        // Closing the prompt shows the medium-rectangle banner ad at the top right.
        rateus_panel.SetActive(false);
         try 
            {
                _ads_manager.Instance._show_admob_Banner_new (GoogleMobileAds.Api.AdPosition.TopRight, GoogleMobileAds.Api.AdSize.MediumRectangle);
                
            }catch (System.Exception) {}
    }

    public void Rate()
    {
        // FirstRate is set to 2 before the store page opens and the panel closes.
        PlayerPrefs.SetInt("FirstRate", 2);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.game");
        close_rate_us_panel ();
    }
}
