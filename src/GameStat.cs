/*
 * Runs the in-level game state for a shooting mission: the pause, complete and fail screens, level
 * progress, reward coins, promo banners, and hand-offs to ad and purchase calls. A level-complete
 * or fail event first does immediate work, such as hiding the gun view. It then schedules a
 * by-name Invoke that shows the matching panel, records stats, raises the panel canvas and, three
 * seconds later, runs the post-result call. Progress is kept in PlayerPrefs keys such as
 * level_num, level_complete, coins and user. The static instance is how other scripts reach this
 * object. Scene loads go back to the menu or reload the level, and coroutines are stopped before
 * each load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class GameStat : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to the GameStat of the current scene; other scripts and Start
    /// itself reach the panels through it.
    /// </summary>
    public static GameStat instance;
    public GameObject PausePanel,
                      CompletePanel,
                      FailPanel,
                      ShopPanel,
                      RateUsPanel,
                      skip_level_panel,
                      TopBar_complete,
                      TopBar_fail,
                      money_button,
                      CanvasOfPanel,
                      CFCanvas;

    public Text FailReason,
                CompleteText,
                total_reward_mission_text,
                double_reward_text;

    public GameObject GunView,
                      Scope;
    public GameObject reward_panel;
    public GameObject loading_panel;

    /// <summary>
    /// Set to 1 by CompleteFun. From then on Update hides FailPanel every frame, so a fail event
    /// that fires after completion cannot leave the fail panel showing.
    /// </summary>
    public int a;
    /// <summary>
    /// Static, so it survives scene loads. It is set to 1 just before leaving for the menu and
    /// reset to 0 in each level's Start, which leaves the flag for code that runs in between.
    /// </summary>
    public static int ReturnToLevelSelection;
    public bool Ads;
    int counter;
    /// <summary>
    /// Once-per-load guard. The first result screen in a scene clears it, so levels_played (and
    /// levels_completed on a win) goes up only once, even if several result methods run.
    /// </summary>
    public bool flag;
    /// <summary>
    /// Set by every fail path. ShopCloseInGame reads it to decide whether the top-right banner
    /// should come back when the shop closes.
    /// </summary>
    public bool flag_fail;
    int CoinNumber;
    public GameObject StealthButton;

    public GameObject special_gun2_noads_btn1,
        special_gun2_noads_btn_fail,
        special_gun2_noads_btn_pause,
        special_gun2_noads_btn_complete;

    public GameObject special_gun3_noads_btn_complete,
        special_gun3_noads_btn_fail,
        special_gun3_noads_btn_pause;


    public Color color_for_ad_btn_true, color_for_ad_btn_false;
    public GameObject reward_btn_double_complete_panel;
    public GameObject buy_new_gun_panel;
    public GameObject skip_panel_new_gun_btn;
    public GameObject home_btn;

    public static int skip_level_val;
    public bool skip_level_bool;
    public GameObject skip_btn_ad_img;

    private void Awake()
    {
        instance = this;


        // Time.timeScale and AudioListener.volume are global and persist across scene loads, so
        // they are reset here. Values left by a paused or muted previous scene would otherwise
        // freeze or silence this one.
        Time.timeScale = 1f;

        AudioListener.volume = 1f;
    }
    void Start()
    {
        Ads = false;
        a = 0;
        ReturnToLevelSelection = 0;
        flag = true;

        // PlayerPrefs.GetInt returns 0 for a missing key, so only a stored 1 counts as owned. In
        // that case every no-ads button for that gun is hidden across the start, fail, pause and
        // complete panels.
        if (PlayerPrefs.GetInt("Gun2") == 1)
        {
            special_gun2_noads_btn1.SetActive(false);
            special_gun2_noads_btn_fail.SetActive(false);
            special_gun2_noads_btn_pause.SetActive(false);
            special_gun2_noads_btn_complete.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Gun3") == 1)
        {
            // UNITY PURCHASE AFTER SPECIAL GUN3 PURCHASE
            instance.special_gun3_noads_btn_complete.SetActive(false);
            instance.special_gun3_noads_btn_fail.SetActive(false);
            instance.special_gun3_noads_btn_pause.SetActive(false);

        }

        // Cleared each level so that NextButton can tell whether a rewarded completion ad has
        // already run in this scene before it asks for the completion ad.
        _ads_manager.Instance.rewarded_comp_ad_check = false;


    }
    
    void Update()
    {
        // Runs every frame. Hiding the fail panel after completion has priority over any fail
        // method that activates it, and whenever the fail panel is up the stealth button is forced
        // off.
        if (a == 1)
        {
            FailPanel.SetActive(false);
        }
        if(FailPanel.activeInHierarchy)
        {
            StealthButton.SetActive(false);
        }
    }
    /// <summary>
    /// True while the level is still being played. Every complete and fail path sets it to false,
    /// and ShopCloseInGame checks it.
    /// </summary>
    public bool CheckPauseFlag = true;

    #region for Pause and Resume Panel Control
    /// <summary>
    /// Raising the shared panel canvas to sorting order 101 draws it above the other in-game
    /// canvases. ResumeFun puts it back to 0.
    /// </summary>
    public void PauseFun()
    {
        PausePanel.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        
    }
    public void ResumeFun()
    {
        PausePanel.SetActive(false);
		CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 0;
    }
    #endregion


    [SerializeField] public GameObject[] cross_promo_banner_imgs;
    [SerializeField] public string[] ban_promo_links;
    /// <summary>
    /// Index of the promo image last shown. open_promo_ban_links reuses it, so ban_promo_links must
    /// line up entry for entry with cross_promo_banner_imgs.
    /// </summary>
    public int cross_promo_banner_val;
    public GameObject cross_promo_banner_show_img;
    public GameObject cross_promo_banner_show_img_fail;

    public GameObject ban_ad_placeholder_pause,
        ban_ad_placeholder_complete,
        ban_ad_placeholder_fail;


    /// <summary>
    /// Random.Range with ints excludes the upper bound, so with three images the index is 0, 1 or
    /// 2. The images array needs at least one entry; otherwise index 0 is out of range. Only the
    /// sprite is copied onto the shown image.
    /// </summary>
    public void promo_ban_fun_show()
    {
        cross_promo_banner_val = Random.Range(0, cross_promo_banner_imgs.Length);
        cross_promo_banner_show_img.GetComponent<Image>().sprite = cross_promo_banner_imgs[cross_promo_banner_val].GetComponent<Image>().sprite;
    } 
    public void promo_ban_fun_show_fail()
    {
        cross_promo_banner_val = Random.Range(0, cross_promo_banner_imgs.Length);
        cross_promo_banner_show_img_fail.GetComponent<Image>().sprite = cross_promo_banner_imgs[cross_promo_banner_val].GetComponent<Image>().sprite;
    }

    /// <summary>
    /// Opens the link for whichever banner the last show call picked. That call may have been the
    /// complete or the fail version, since both write the same index.
    /// </summary>
    public void open_promo_ban_links()
    {
        Application.OpenURL(ban_promo_links[cross_promo_banner_val]);
    }

    /// <summary>
    /// Work done right away on a win. Progress moves forward only when the player is on their
    /// furthest level: with level_num 5 and level_complete 5, level_complete becomes 6, while
    /// replaying level 2 leaves it unchanged. The panel itself appears 2 seconds later through
    /// Invoke.
    /// </summary>
    public void CompleteFun()
    {
        promo_ban_fun_show();
        WriteCompleteText();
        CheckPauseFlag = false;
        a = 1;

        if (PlayerPrefs.GetInt("level_num") == PlayerPrefs.GetInt("level_complete"))
        {
            PlayerPrefs.SetInt("level_complete", PlayerPrefs.GetInt("level_complete") + 1);
        }
        // Invoke finds the method by its string name and counts scaled time. Renaming
        // ShowCompletePanel silently breaks this call, and a timeScale of 0 would hold it back.
        Invoke("ShowCompletePanel", 2f);
        GunView.SetActive(false);
        Scope.SetActive(false);
        FailPanel.SetActive(false);

        // A missing "user" key reads as 0, which hides the home button. Only a stored 1 shows it,
        // and any other value leaves it unchanged.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            home_btn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("user") == 1)
        {
            home_btn.SetActive(true);
        }
    }

    /// <summary>
    /// Delayed part of a win. It logs the analytics event and, once per load, bumps the static play
    /// counters and the rate_us tally. It then shows the complete panel, hides the CF canvas and
    /// raises the panel canvas. Finally it starts the 3-second post-result coroutine.
    /// </summary>
    void ShowCompletePanel()
    {
       
        Check_LevelComplete_Analytics();
        
        

        if (flag)
        {
            NewSplashScript.levels_played++;
            NewSplashScript.levels_completed++;

            PlayerPrefs.SetInt("rate_us", PlayerPrefs.GetInt("rate_us") + 1);
            flag = false;
        }
        
        CompletePanel.SetActive(true);
        CFCanvas.GetComponent<Canvas>().enabled = false;

        // The money button is clickable only when "user" is not 0. The same rule is repeated in
        // every fail display method.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_button.GetComponent<Button>().interactable = false;
        }
        else
        {
            money_button.GetComponent<Button>().interactable = true;
        }
        TopBar_complete.SetActive(true);
		CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        StartCoroutine(VedioAdsControl());



        Invoke("AdFunComplete", 1f);
    }

    /// <summary>
    /// The event name embeds a one-based level number. With level_num 0 the event is
    /// "Level_Complete_1_v45", and level_index is 1.
    /// </summary>
    void Check_LevelComplete_Analytics()
    {
        counter++;
        
        int levelIndex = PlayerPrefs.GetInt("level_num") + 1;
        string nevent = "Level_Complete_" + levelIndex + "_v45";
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("level_index", levelIndex);
        Analytics.CustomEvent(nevent, dict);
    }

    
    /// <summary>
    /// Used when an innocent is shot. It halts everyone through mission_initial_work, sets the home
    /// button from "user", and waits 4 seconds before showing the fail screen.
    /// </summary>
    public void FailFun()
    {
        mission_initial_work.instance.halt_everyone();
        
        CheckPauseFlag = false;
        if (PlayerPrefs.GetInt("user") == 0)
        {
            home_btn.SetActive(false); 
        }
        else if (PlayerPrefs.GetInt("user") == 1)
        {
            home_btn.SetActive(true); 
        }
        Invoke("ShowInnocentKillFail", 4f);
        GunView.SetActive(false);
        flag_fail = true;
    }
    /// <summary>
    /// Sets a default fail reason first. Levels above 34 can replace it: the loop keeps the element
    /// whose index equals level_num. So level 40 with a 50-entry array uses element 40, and with a
    /// 40-entry array the default stays.
    /// </summary>
    void ShowInnocentKillFail()
    {
        promo_ban_fun_show_fail();

        if (flag)
        {
            NewSplashScript.levels_played++;
            flag = false;
        }

        Check_LevelFail_Analytics();
        FailReason.text = "你杀了一个无辜的人.";
        if (PlayerPrefs.GetInt("level_num") > 34)
        {
            for (int i = 0; i < fail_reason_statements.Length; i++)
            {
                if (i == PlayerPrefs.GetInt("level_num"))
                {
                    FailReason.text = fail_reason_statements[i];
                }
            }
        }




        FailPanel.SetActive(true);


        show_skip_panel();

        Invoke("AdFunFail", 1f);
        StartCoroutine(VedioAdsControl());
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_button.GetComponent<Button>().interactable = false;
        }
        else
        {
            money_button.GetComponent<Button>().interactable = true;
        }
        TopBar_fail.SetActive(true);
        CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;

        // Exceptions from the ads manager are caught and dropped here and in the other banner
        // calls, so an ad failure cannot stop the fail screen from finishing its setup.
        try
        {
            _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
        }
        catch (System.Exception e)
        {

        }
    }

    /// <summary>
    /// Puts the fail layout in place at once, with the panel canvas on top and the CF canvas
    /// hidden, without waiting for a delayed fail display.
    /// </summary>
    public void fail_quick_responce_fun()
    {
        CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;

    }
    /// <summary>
    /// Out-of-ammo fail. The gun view is hidden at once, and the fail screen follows after 1
    /// second.
    /// </summary>
    public void FailFun1()
    {
        CheckPauseFlag = false;
        Invoke("ShowOutOfAmmoFail", 1f);
        GunView.SetActive(false);
        flag_fail = true;
    }
    void ShowOutOfAmmoFail()
    {
        promo_ban_fun_show_fail();

        if (flag)
        {
            NewSplashScript.levels_played++;
            flag = false;
        }
        
        Check_LevelFail_Analytics();
        FailReason.text = "子弹用完了";
        FailPanel.SetActive(true);


        show_skip_panel();

        Invoke("AdFunFail", 1f);
        StartCoroutine(VedioAdsControl());
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_button.GetComponent<Button>().interactable = false;
        }
        else
        {
            money_button.GetComponent<Button>().interactable = true;
        }
        TopBar_fail.SetActive(true);
        CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;

        try
        {
            _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
        }
        catch (System.Exception e)
        {

        }

    }
    
    /// <summary>
    /// Invoke counts scaled time, so the 3-second wait before MyFun4 does not finish while
    /// Time.timeScale is 0.
    /// </summary>
    public void FailFun2()
    {
        CheckPauseFlag = false;
        Invoke("MyFun4", 3f);
        GunView.SetActive(false);
        flag_fail = true;
    }
    /// <summary>
    /// Same as FailFun2, except the CF canvas is hidden right away instead of when MyFun4 runs.
    /// </summary>
    public void FailFun2_new()
    {
        CFCanvas.GetComponent<Canvas>().enabled = false;
        CheckPauseFlag = false;
        Invoke("MyFun4", 3f);
        GunView.SetActive(false);
        flag_fail = true;
    }
    /// <summary>
    /// Unlike the other fail displays, analytics are logged before the flag check. The reason text
    /// is chosen by level: level 5 gets the hostage text, level 13 the ATM text, and levels 6 and
    /// 14 the range text. For example, level 6 fails the first test and the "== 5" test, then
    /// passes "!= 13". Every other level gets the lost-target text.
    /// </summary>
    public void MyFun4()
    {
        CFCanvas.GetComponent<Canvas>().enabled = false;

        FailPanel.SetActive(true);
        CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        promo_ban_fun_show_fail();

        Check_LevelFail_Analytics();
        if (flag)
        {
            NewSplashScript.levels_played++;
            flag = false;
        }


        if (PlayerPrefs.GetInt("level_num") != 5 && PlayerPrefs.GetInt("level_num") != 6 && PlayerPrefs.GetInt("level_num") != 14 && PlayerPrefs.GetInt("level_num") != 13)
        {
            FailReason.text = "你失去了目标";
        }
        else if (PlayerPrefs.GetInt("level_num") == 5)
        {
            FailReason.text = "人质被杀死.";
        }
        else if (PlayerPrefs.GetInt("level_num") != 13)
        {
            FailReason.text = "目标不在您的射击范围内，请升级枪.";
        }
        else
        {
            FailReason.text = "ATM系统被入侵";
        }
        FailPanel.SetActive(true);


        show_skip_panel();

        Invoke("AdFunFail", 1f);
        StartCoroutine(VedioAdsControl());
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_button.GetComponent<Button>().interactable = false;
        }
        else
        {
            money_button.GetComponent<Button>().interactable = true;
        }
        TopBar_fail.SetActive(true);
        flag_fail = true;

        try
        {
            _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
        }
        catch (System.Exception e)
        {

        }
    }
    /// <summary>
    /// Fail reasons looked up by level_num, and only for levels above 34, so entries at lower
    /// indexes are never read.
    /// </summary>
    [SerializeField] public string[] fail_reason_statements;
    /// <summary>
    /// Fail path where the player is killed; the fail screen appears 1 second later.
    /// </summary>
    public void FailFun3()
    {
        CheckPauseFlag = false;
        Invoke("MyFun5", 1f);
        GunView.SetActive(false);
        flag_fail = true;
    }
    public void MyFun5()
    {
        promo_ban_fun_show_fail();

        Check_LevelFail_Analytics();
        if (flag)
        {
            NewSplashScript.levels_played++;
            flag = false;
        }
        FailReason.text = "你被杀了";
        FailPanel.SetActive(true);


        show_skip_panel();

        Invoke("AdFunFail", 1f);
        StartCoroutine(VedioAdsControl());
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_button.GetComponent<Button>().interactable = false;
        }
        else
        {
            money_button.GetComponent<Button>().interactable = true;
        }
        TopBar_fail.SetActive(true);
        CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;
        try
        {
            _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
        }
        catch (System.Exception e)
        {

        }

    }

    /// <summary>
    /// Hostages-killed fail. The 0.1-second delay still pushes the panel to a later frame, after
    /// the gun view has been hidden.
    /// </summary>
    public void FailFun4()
    {
        CheckPauseFlag = false;
        Invoke("ShowHostagesKilledFail", .1f);
        GunView.SetActive(false);
        flag_fail = true;
    }
    void ShowHostagesKilledFail()
    {
        promo_ban_fun_show_fail();

        Check_LevelFail_Analytics();
        if (flag)
        {
            NewSplashScript.levels_played++;
            flag = false;
        }
        FailReason.text = "Hostages are killed by the terrorists.";
        FailPanel.SetActive(true);


        show_skip_panel();

        Invoke("AdFunFail", 1f);
        StartCoroutine(VedioAdsControl());
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_button.GetComponent<Button>().interactable = false;
        }
        else
        {
            money_button.GetComponent<Button>().interactable = true;
        }
        TopBar_fail.SetActive(true);
        CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;

        try
        {
            _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
        }
        catch (System.Exception e)
        {

        }
    }
    /// <summary>
    /// Bomb-planted fail, with the same short delay and the same display steps as the hostage path.
    /// </summary>
    public void FailFun5()
    {
        CheckPauseFlag = false;
        Invoke("ShowBombPlantedFail", .1f);
        GunView.SetActive(false);
        flag_fail = true;
    }
    void ShowBombPlantedFail()
    {
        promo_ban_fun_show_fail();

        Check_LevelFail_Analytics();
        if (flag)
        {
            NewSplashScript.levels_played++;
            flag = false;
        }
        FailReason.text = "Bomb is Planted on the building.";
        FailPanel.SetActive(true);

        show_skip_panel();

        Invoke("AdFunFail", 1f);
        StartCoroutine(VedioAdsControl());
        if (PlayerPrefs.GetInt("user") == 0)
        {
            money_button.GetComponent<Button>().interactable = false;
        }
        else
        {
            money_button.GetComponent<Button>().interactable = true;
        }
        TopBar_fail.SetActive(true);
        CanvasOfPanel.GetComponent<Canvas>().sortingOrder = 101;
        CFCanvas.GetComponent<Canvas>().enabled = false;
        flag_fail = true;

        try
        {
            _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
        }
        catch (System.Exception e)
        {

        }
    }

    /// <summary>
    /// Only increments counter; unlike the completion version, no analytics event is sent.
    /// </summary>
    void Check_LevelFail_Analytics()
    {
        counter++;
        
    }

    /// <summary>
    /// Resets the time scale before reloading, since the value carries into the reloaded scene. It
    /// also stops coroutines so a pending post-result call does not run during the reload.
    /// </summary>
    public void RestartFun()
    {

        Time.timeScale = 1f;
        StopAllCoroutines();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Removes the banner, then goes to the menu, except on level 48, which is handed to
    /// mission_briefing_script. The completion ad is asked for only when level_num1 + 1 is even, so
    /// level_num1 of 3 qualifies and 4 does not. It is also skipped if a rewarded completion ad
    /// already ran.
    /// </summary>
    public void NextButton()
    {
        Time.timeScale = 1f;
        ReturnToLevelSelection = 1;

        try
        {
            _ads_manager.Instance.DestroyBanner();
        }
        catch (System.Exception e)
        {

        }
        if (PlayerPrefs.GetInt("level_num") != 48)
        {
            if ((PlayerPrefs.GetInt("level_num1") + 1) % 2 == 0)
            {
                if (!_ads_manager.Instance.rewarded_comp_ad_check)
                {
                    _ads_manager.Instance.Comp_ad();
                }
            }
            StopAllCoroutines();
            SceneManager.LoadScene("Menu Scene");

        }
        else
        {
            mission_briefing_script.instance.promo_init_fun_show_last_level_next();
        }
    }

    #region for Shopping Panel addition

    /// <summary>
    /// Brings the top-right banner back after the shop closes, but only while the level is still
    /// running or after a fail. A finished level gets no banner.
    /// </summary>
    public void ShopCloseInGame()
    {
        ShopPanel.SetActive(false);

        if (CheckPauseFlag || flag_fail)
        {


            try
            {
                _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
            }
            catch (System.Exception e)
            {

            }

        }
    }
    #endregion
    void AdFunComplete()
    {

    }
    void AdFunFail()
    {
        
    }
    /// <summary>
    /// Each level from 0 to 30 has its own headline. The checks are separate ifs with distinct
    /// values, so at most one matches, and any other level keeps whatever text the label already
    /// had.
    /// </summary>
    void WriteCompleteText()
    {
        if(PlayerPrefs.GetInt("level_num") == 0)
        {
            CompleteText.text = "恭喜!";
        }
        if(PlayerPrefs.GetInt("level_num") == 1)
        {
            CompleteText.text = "做得好!";
        }
        if(PlayerPrefs.GetInt("level_num") == 2)
        {
            CompleteText.text = "少犯罪!";
        }
        if(PlayerPrefs.GetInt("level_num") == 3)
        {
            CompleteText.text = "枪神!";
        }
        if(PlayerPrefs.GetInt("level_num") == 4)
        {
            CompleteText.text = "您救了这座城市";
        }
        if(PlayerPrefs.GetInt("level_num") == 5)
        {
            CompleteText.text = "这是爱吗?";
        }
        if(PlayerPrefs.GetInt("level_num") == 6)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 7)
        {
            CompleteText.text = "甜蜜的梦...";
        }
        if(PlayerPrefs.GetInt("level_num") == 8)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 9)
        {
            CompleteText.text = "尊重公民";
        }
        if(PlayerPrefs.GetInt("level_num") == 10)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 11)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 12)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 13)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 14)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 15)
        {
            CompleteText.text = "任务完成";
        }
        if(PlayerPrefs.GetInt("level_num") == 16)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 17)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 18)
        {
            CompleteText.text = "甜蜜的梦...";
        }
        if(PlayerPrefs.GetInt("level_num") == 19)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 20)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 21)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 22)
        {
            CompleteText.text = "炸弹爆炸!";
        }
        if(PlayerPrefs.GetInt("level_num") == 23)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 24)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 25)
        {
            CompleteText.text = "任务完成!";
        }
        if(PlayerPrefs.GetInt("level_num") == 26)
        {
            CompleteText.text = "任务完成";
        }
        if(PlayerPrefs.GetInt("level_num") == 27)
        {
            CompleteText.text = "任务完成!";
        }
        if (PlayerPrefs.GetInt("level_num") == 28)
        {
            CompleteText.text = "任务完成!";
        }
        if (PlayerPrefs.GetInt("level_num") == 29)
        {
            CompleteText.text = "任务完成!";
        }
        if (PlayerPrefs.GetInt("level_num") == 30)
        {
            CompleteText.text = "任务完成!";
        }
    }

    // REWARD VIDEOS 
    public void double_rewrd_ad_function()
    {
        // Hides the banner first so it does not overlap the video, then asks the ads manager for
        // rewarded placement 2.
        print("double");

        try
        {
            _ads_manager.Instance.hideBanner(false);
        }
        catch (System.Exception e)
        {

        }
        _ads_manager.Instance._show_rewarded_unity_admob(2);
    }
    #region For Reward And Double Reward Coins addition
    /// <summary>
    /// Switches from the top bar to the reward panel. It shows the mission total and twice that
    /// amount, so a TotalReward of 150 displays 150 and 300.
    /// </summary>
    public void AddCoinsToReward_complete_panel()
    {
        TopBar_complete.SetActive(false);
        reward_panel.SetActive(true);
        total_reward_mission_text.text = CompleteMissionAnimatedScore.instance.TotalReward.ToString();
        double_reward_text.text = (CompleteMissionAnimatedScore.instance.TotalReward*2).ToString();

    }

    /// <summary>
    /// Adds the single reward to the saved coin balance, then leaves for the menu 0.2 seconds
    /// later, giving the button feedback a moment before the scene changes.
    /// </summary>
    public void AddCoinsToReward()
    {
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + CompleteMissionAnimatedScore.instance.TotalReward);

        Invoke("RewardPanelClose2",0.2f);

    }

    /// <summary>
    /// Shows the loading panel and resets the time scale and the return flag before loading the
    /// menu, in the same order NextButton uses.
    /// </summary>
    void RewardPanelClose2()
    {
        loading_panel.SetActive(true);
        reward_panel.SetActive(false);
        Time.timeScale = 1f;
        ReturnToLevelSelection = 1;
        StopAllCoroutines();
        SceneManager.LoadScene("Menu Scene");
    }

    public void close_skip_level_panel()
    {
        skip_level_panel.SetActive(false);
        try
        {
            _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, false);
        }
        catch (System.Exception e)
        {

        }
    }

    /// <summary>
    /// For level_num below 4 the level is skipped at once with no ad. From level 4 upward it
    /// requests rewarded placement 3 instead.
    /// </summary>
    public void skip_level_by_reward_fun()
    {
        if (PlayerPrefs.GetInt("level_num") < 4)
        {
            skip_level_reward_return();

        print("abc");

        }
        else
        {
            print("xyz");

            _ads_manager.Instance._show_rewarded_unity_admob(3);
        }

    }

    public void show_skip_panel()
    {        

    }

    

    /// <summary>
    /// Counts a skip as a completion. It advances level_complete only when skipping the furthest
    /// level and logs the same completion event, then loads build index 1 rather than a scene name.
    /// </summary>
    public void skip_level_reward_return()
    {
        if (PlayerPrefs.GetInt("level_num") == PlayerPrefs.GetInt("level_complete"))
        {
            PlayerPrefs.SetInt("level_complete", PlayerPrefs.GetInt("level_complete") + 1);
        }
        loading_panel.SetActive(true);
        ReturnToLevelSelection = 1;
        Check_LevelComplete_Analytics();
        StopAllCoroutines();
        SceneManager.LoadScene(1);
    }

    #endregion

    /// <summary>
    /// Hides the banner while the gun purchase panel is open. Closing the panel does not bring the
    /// banner back.
    /// </summary>
    public void buy_new_gun()
    {
        buy_new_gun_panel.SetActive(true);

        try
        {
            _ads_manager.Instance.hideBanner(false);
        }
        catch (System.Exception e)
        {

        }

    }

    public void buy_new_gun_close()
    {
        buy_new_gun_panel.SetActive(false);
    }

    #region IN_APP
    /// <summary>
    /// Each in-app button passes a fixed deal index from 0 to 8 to the ads manager, so the order of
    /// these indexes must match what inAppDeals expects.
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
    /// <summary>
    /// Nothing happens unless at least 10 levels are recorded as complete; special gun 3 below
    /// needs 20.
    /// </summary>
    public void in_app_special_gun2()
    {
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
    #endregion

    #region VedioAds Control Random Mixed
    /// <summary>
    /// Waits 3 seconds of scaled time after a result panel appears, then makes the post-result
    /// call. StopAllCoroutines in the scene-change methods cancels it if the player leaves sooner.
    /// </summary>
    public IEnumerator VedioAdsControl()
    {
        yield return new WaitForSeconds(3);

        Debug.Log("post_show_inter111111111111111111111111111111111111");
        CcClass.post_show_inter(9, 3);
    }
    #endregion
}
