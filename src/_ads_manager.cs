/*
 * Keeps one ad and in-app purchase manager alive across scenes: Awake claims the static instance
 * and destroys later copies, and Start initializes Google Mobile Ads and Unity Ads, wires
 * rewarded-video events, creates a hidden banner and preloads an interstitial and a rewarded
 * video. A rewarded request stores its kind in rewardType, and GetReward pays it out from the
 * CcClass callback, the AdMob rewarded event or a finished Unity Ads result. InappSuccessArgs
 * turns purchase identifiers into PlayerPrefs flags, coins and UI changes. OnApplicationFocus
 * freezes time and audio on focus loss and restores them. A nonzero RemoveAds pref stops new
 * interstitial and rewarded loads.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class _ads_manager : MonoBehaviour {

    /// <summary>
    /// Created once in Start at the top with the standard size and hidden at once; DestroyBanner,
    /// reached on focus loss and on the remove-ads purchases, is the only other shown use.
    /// </summary>
    private BannerView bannerView;
    /// <summary>
    /// Rebuilt by every RequestInterstitial call, which destroys the previous instance first, so it
    /// always refers to the most recent load.
    /// </summary>
    private InterstitialAd interstitial;
    /// <summary>
    /// The SDK's shared rewarded-video object; RequestRewardBasedVideo dereferences it, so Start
    /// has to have assigned it before any reload.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;

    public static AdSize lastBannerType;
    public static AdPosition lastBannerPosition;

    //Admob

    [Space]
    public string _admob_App_id;
    [Space]
    public string _admob_Banner;
    [Space]
    public string _admob_Interstitial;
    [Space]
    public string _admob_Rewarded;
    [Space]
    public string _unity_id;

    /// <summary>
    /// CustomInterstitialRequest copies one of these three IDs into _admob_Interstitial, so the
    /// copied ID is also used for every later reload until another type is chosen.
    /// </summary>
    [Space][Header("Use If Sepearate Interstitial IDS")]
    public string _admob_interstital_pause;
    public string _admob_interstital_fail;
    public string _admob_interstital_complete;
    static _ads_manager _instance;
    /// <summary>
    /// Chooses which of the three separate IDs CustomInterstitialRequest switches to.
    /// </summary>
    public enum InterstitialType
    {
        pause_interstital,
        fail_interstitial,
        complete_interstitial
    }

    public static _ads_manager Instance
    {
        get
        {
            // When read before any Awake has run, the instance is looked up in the scene and
            // marked to survive scene loads.
            if (_instance == null)
            {
                // Search if instance is already in scene
                _instance = FindObjectOfType<_ads_manager>();

                // Do not destroy when scene is unloaded
                DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }

    // Use this for initialization
    void Awake()
    {
        // The first copy becomes the instance and persists; any later copy destroys its whole
        // GameObject, so the first one's fields and event hookups stay in use.
        if (_instance == null)
        {
            //If I am the first instance, make me the Singleton
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            //If a Singleton already exists and you find
            //another reference in scene, destroy it!
            if (this != _instance)
                Destroy(this.gameObject);
        }
        rewardType = 0;
    }
    void Start()
    {
        // One try block covers all AdMob setup, so an exception at any step skips the steps after
        // it; a throw from Initialize, for example, leaves rewardBasedVideo, the banner and both
        // preloads unset.
        try
        {
            MobileAds.Initialize(_admob_App_id);
            rewardBasedVideo = RewardBasedVideoAd.Instance;

            // Called when an ad request has successfully loaded.
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            // Called when an ad request failed to load.
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            // Called when an ad is shown.
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            // Called when the ad starts to play.
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            // Called when the user should be rewarded for watching a video.
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            // Called when the ad is closed.
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            // Called when the ad click caused the user to leave the application.
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

            // The banner is hidden right after creation, so nothing appears until another call
            // shows it.
            bannerView = new BannerView(_admob_Banner, AdSize.Banner, AdPosition.Top);

            bannerView.Hide();

            // Both loads return without requesting when the RemoveAds pref is nonzero, so buyers
            // of ad removal get no preloaded ads.
            Instance.RequestInterstitial();
            Instance.RequestRewardBasedVideo();
        }
        catch (Exception e)
        {

        }
        // Kept in its own try so Unity Ads still initializes when the AdMob setup above has
        // thrown.
        try
        {
            Advertisement.Initialize(_unity_id);
        }
        catch (Exception e)
        {

        }      
        // Resets this pref to 0 each time Start runs, so a value saved in an earlier session is
        // overwritten.
        PlayerPrefs.SetInt("ad_lvlsec_val", 0);
    }
    public void load_unity_banner()
    {

    }
    public void show_unity_banner()
    {

    }
    public void hide_unity_banner()
    {

    }

    /// <summary>
    /// Written only by Awake and _show_rewarded_unity_admob and read only by GetReward, so the
    /// three reward paths all pay whatever kind was set last.
    /// </summary>
    int rewardType = 0;
    public static bool is_rewarded_panel_displayed = false;
    /// <summary>
    /// GetReward hides this panel's second child and then the panel itself; with fewer than two
    /// children GetChild throws and the catch skips the payout.
    /// </summary>
    public GameObject rewarded_panel;

    /// <summary>
    /// Set to true by reward kind 2; nothing in this class resets it.
    /// </summary>
    public bool rewarded_comp_ad_check = false;
    public bool is_any_rewarded_available_bool;
    /// <summary>
    /// Pays out the reward chosen by rewardType: 1 adds 1000 coins (250 becomes 1250), 2 marks
    /// rewarded_comp_ad_check and pays the complete-panel reward, 3 runs the level skip. Any other
    /// value, including 0 from Awake, pays nothing.
    /// </summary>
    public void GetReward()
    {
        try
        {
            // Hiding comes first inside the same try, so an exception from the panel references
            // ends the method before any coins, panel reward or skip is paid.
            rewarded_panel.transform.GetChild(1).gameObject.SetActive(false);
            rewarded_panel.SetActive(false);

            // rewardType keeps its value after paying, so every later call pays the same reward
            // again until _show_rewarded_unity_admob sets a new one.
            if (rewardType == 1)
            {
                // Kinds 1 and 2 restore a time scale of 1 before paying; kind 3 leaves it to
                // skip_level_reward_return.
                Time.timeScale = 1;
                // GetInt returns 0 for a missing key, so a first-ever reward stores 1000.
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1000);
            }
            else if (rewardType == 2)
            {
                       Time.timeScale = 1;
                              rewarded_comp_ad_check = true;
                GameStat.instance.AddCoinsToReward_complete_panel();
            }
            else if (rewardType == 3)
            {
                GameStat.instance.skip_level_reward_return();
            }
        }
        catch (Exception e)
        {

        }
    }

    public void quit_ad()
    {
    }


    public void Comp_ad()
    {
    }
    public void Pause_ad()
    {
    }
    public void Fail_ad()
    {
    }

    public void _show_admob_interstitial_Ad()
    {
    }
    public void _show_admob_RewardBasedVideo_Ad()
    {
        Debug.Log("_show_admob_RewardBasedVideo_Ad");
    }

    public void _show_unity_Ad()
    {

    }
    public void _Show_unity_rewarded_Ad()
    {
        Debug.Log("_Show_unity_rewarded_Ad");
    }

    /// <summary>
    /// Unity Ads show result: only Finished pays, through GetReward with the current rewardType;
    /// Skipped and Failed pay nothing.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        try
        {
            switch (result)
            {
                case ShowResult.Finished:
                    {

                        //reward  call
                        GetReward();
                        break;
                    }
                case ShowResult.Skipped:
                    {
                        break;
                    }
                case ShowResult.Failed:
                    break;
            }
        }
        catch (Exception e)
        {

        }
    }


    /// <summary>
    /// Passes the deal index to the InappPurchasing component on this GameObject; if that component
    /// is missing, the null dereference is caught and nothing is bought.
    /// </summary>
    public void inAppDeals(int _num)
    {
        try
        {
            gameObject.GetComponent<InappPurchasing>().BuyDeals(_num);
        }
        catch(Exception e)
        {

        }
    }
    /// <summary>
    /// Each key test is a separate if, so the name is compared with all nineteen keys and every
    /// match runs. One try covers all of them: InappKeys needs at least nineteen entries, and a
    /// throw in any block, such as a null MainMenu or GameStat instance in the current scene, stops
    /// the checks after it.
    /// </summary>
    public void InappSuccessArgs(string _name)
    {
        try
        {
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[0])
            {
                // The flag is stored before any UI work, so the purchase persists even when a
                // button reference below throws and the catch ends the method. The menu's buttons
                // exist only in build index 1, as for key 5 below.
                PlayerPrefs.SetInt("RemoveAds", 1);
                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    MainMenu.instance.remove_ads_btn1.SetActive(false);
                    MainMenu.instance.remove_ads_btn2.SetActive(false);
                }
                DestroyBanner();
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[1])
            {
                // Keys 1, 2 and 3 each only add 10000 coins; with 250 saved, a purchase leaves
                // 10250.
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10000);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[2])
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10000);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[3])
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10000);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[4])
            {
                // Key 4 joins ad removal with 10000 coins; the coins are added last, so a throw
                // from the menu buttons skips them while RemoveAds is already saved.
                PlayerPrefs.SetInt("RemoveAds", 1);
                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    MainMenu.instance.remove_ads_btn1.SetActive(false);
                    MainMenu.instance.remove_ads_btn2.SetActive(false);
                }
                DestroyBanner();
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 10000);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[5])
            {
                // Key 5 removes ads and unlocks Gun2, hiding the related buttons on the menu
                // (build index 1) or on GameStat (build index 2).
                PlayerPrefs.SetInt("RemoveAds", 1);

                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    MainMenu.instance.remove_ads_btn1.SetActive(false);
                    MainMenu.instance.remove_ads_btn2.SetActive(false);

                    MainMenu.instance.special_gun2_noads_btn1.SetActive(false);
                    MainMenu.instance.special_gun2_noads_btn2.SetActive(false);
                }
                if (SceneManager.GetActiveScene().buildIndex == 2)
                {
                    GameStat.instance.special_gun2_noads_btn1.SetActive(false);

                    GameStat.instance.special_gun2_noads_btn_fail.SetActive(false);

                    GameStat.instance.special_gun2_noads_btn_pause.SetActive(false);

                    GameStat.instance.special_gun2_noads_btn_complete.SetActive(false);
                }
                DestroyBanner();
                PlayerPrefs.SetInt("Gun2", 1);

                // Only in build index 2, gun 1 is selected and the active scene is reloaded, so
                // the level starts again with the new gun selected.
                if (SceneManager.GetActiveScene().buildIndex == 2)
                {
                    PlayerPrefs.SetInt("gun", 1);
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                }
            }

            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[6])
            {
                PlayerPrefs.SetInt("Gun3", 1);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[7])
            {
                // Saved first, so the unlock survives if GameStat.instance is missing in the
                // current scene. The menu's buttons exist only in build index 1, as for key 5.
                PlayerPrefs.SetInt("Gun2", 1);
                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                 MainMenu.instance.special_gun2_noads_btn1.SetActive(false);
                 MainMenu.instance.special_gun2_noads_btn2.SetActive(false);
                }
                GameStat.instance.special_gun2_noads_btn1.SetActive(false);

                GameStat.instance.special_gun2_noads_btn_fail.SetActive(false);

                GameStat.instance.special_gun2_noads_btn_pause.SetActive(false);

                GameStat.instance.special_gun2_noads_btn_complete.SetActive(false);
            }

            // Key 8 unlocks Gun3, saving the flag before touching GameStat's three Gun3 buttons,
            // which are hidden whatever the scene.
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[8])
            {
                PlayerPrefs.SetInt("Gun3", 1);
                GameStat.instance.special_gun3_noads_btn_complete.SetActive(false);

                GameStat.instance.special_gun3_noads_btn_fail.SetActive(false);

                GameStat.instance.special_gun3_noads_btn_pause.SetActive(false);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[9])
            {
                // Keys 9 to 12 only save the Gun4 to Gun7 unlock flags, with no UI change.
                PlayerPrefs.SetInt("Gun4", 1);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[10])
            {
                PlayerPrefs.SetInt("Gun5", 1);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[11])
            {
                PlayerPrefs.SetInt("Gun6", 1);
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[12])
            {
                PlayerPrefs.SetInt("Gun7", 1);
            }

            //unlock for shop

            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[13])
            {
                Debug.Log("gun hre");
                // Keys 13 to 18 unlock one gun each and select it by a number one below the gun's:
                // key 13 gives Gun2 and gun 1, key 15 Gun4 and gun 3, key 18 Gun7 and gun 6. Each
                // then closes the offer panel and starts gameplay through MyLevelSelection.
                PlayerPrefs.SetInt("Gun2", 1);
                PlayerPrefs.SetInt("gun", 1);
                MyLevelSelection.instance.guns_inap_offer_panel_off();
                MyLevelSelection.instance.gameplay();

            }

            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[14])
            {
                PlayerPrefs.SetInt("Gun3", 1);
                PlayerPrefs.SetInt("gun", 2);
                MyLevelSelection.instance.guns_inap_offer_panel_off();
                MyLevelSelection.instance.gameplay();
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[15])
            {
                PlayerPrefs.SetInt("Gun4", 1);
                PlayerPrefs.SetInt("gun", 3);
                MyLevelSelection.instance.guns_inap_offer_panel_off();
                MyLevelSelection.instance.gameplay();
            }
            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[16])
            {
                PlayerPrefs.SetInt("Gun5", 1);
                PlayerPrefs.SetInt("gun", 4);
                MyLevelSelection.instance.guns_inap_offer_panel_off();
                MyLevelSelection.instance.gameplay();
            }

            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[17])
            {
                PlayerPrefs.SetInt("Gun6", 1);
                PlayerPrefs.SetInt("gun", 5);
                MyLevelSelection.instance.guns_inap_offer_panel_off();
                MyLevelSelection.instance.gameplay();
            }

            if (_name == gameObject.GetComponent<InappPurchasing>().InappKeys[18])
            {
                PlayerPrefs.SetInt("Gun7", 1);
                PlayerPrefs.SetInt("gun", 6);
                MyLevelSelection.instance.guns_inap_offer_panel_off();
                MyLevelSelection.instance.gameplay();
            }
        }
        catch (Exception e)
        {

        }
    }
    #region rewardvideo
    public void _show_rewarded_unity_admob(int reward)
    {
        // rewardType is stored before the show call because the callback handed to CcClass, like
        // the AdMob rewarded event, reads it through GetReward when it runs.
        rewardType = reward;
        CcClass.post_show_video(() => {
            GetReward();
        });
        Debug.Log("_show_rewarded_unity_admob");
    }
    #endregion//rewardvideo


    //Banner
    public AdRequest CreateAdRequest()
    {
        // Every interstitial and rewarded load uses this request, which carries a
        // max_ad_content_rating extra of MA.
        return new AdRequest.Builder()
         .AddExtra("max_ad_content_rating", "MA")
         .Build();

    }
    public void _show_admob_Banner(AdPosition pos, AdSize bannerType)
    {

    }
    


    public void _show_admob_Banner_new(AdPosition pos, AdSize bannerType,bool _req = false)
    {

    }
    public void hideBanner(bool isFocus = false)
    {

    }
    public void DestroyBanner()
    {
        try
        {
            // The null check covers a Start that threw before the banner was created.
            if (bannerView != null)
            {
                bannerView.Destroy();
            }
        }
        catch (Exception e)
        {

        }
    }


    #region Interstitial
    public void RequestInterstitial()
    {
        // A missing RemoveAds key reads as 0, so ads load until a purchase stores 1.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            try
            {
                // The previous interstitial is destroyed before being replaced, and handlers are
                // attached anew on each new instance.
                if (interstitial != null)
                {
                    interstitial.Destroy();
                }
                interstitial = new InterstitialAd(_admob_Interstitial);
                // Called when an ad request has successfully loaded.
                interstitial.OnAdLoaded += HandleInterstitialLoaded;
                // Called when an ad request failed to load.
                interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
                // Called when an ad is shown.
                interstitial.OnAdOpening += HandleInterstitialOpened;
                // Called when the ad is closed.
                interstitial.OnAdClosed += HandleInterstitialClosed;
                // Called when the ad click caused the user to leave the application.
                interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
                interstitial.LoadAd(CreateAdRequest());
            }
            catch (Exception e)
            {

            }
        }
    }


    public void CustomInterstitialRequest(InterstitialType type)
    {

        // Returns early only when a loaded interstitial already uses the ID for this type.
        // Example: an ad loaded with the fail ID and a fail request returns; a complete request
        // copies the complete ID into _admob_Interstitial and reloads, discarding the loaded ad.
        if (interstitial != null && interstitial.IsLoaded())
        {
            if (type == InterstitialType.fail_interstitial)
            {
                if (_admob_Interstitial == _admob_interstital_fail)
                {
                    return; 
                }
            }
            else if (type == InterstitialType.complete_interstitial)
            {
                if (_admob_Interstitial == _admob_interstital_complete)
                {
                    return;
                }
            }
            else if (type == InterstitialType.pause_interstital)
            {
                if (_admob_Interstitial == _admob_interstital_pause)
                {
                    return;
                }
            }
        }
            // Any type reaching here, including one whose ID matches but whose ad has not loaded
            // yet, changes _admob_Interstitial and starts a new load.
            switch (type)
        {
            case InterstitialType.fail_interstitial:
                _admob_Interstitial = _admob_interstital_fail;
                break;
            case InterstitialType.complete_interstitial:
                _admob_Interstitial = _admob_interstital_complete;
                break;
            case InterstitialType.pause_interstital:
                _admob_Interstitial = _admob_interstital_pause;
                break;
        }
        RequestInterstitial();

    }



    public void RequestRewardBasedVideo()
    {

        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            // Loads under the _admob_Rewarded ID with the shared request; the same RemoveAds rule
            // as interstitials applies.
            rewardBasedVideo.LoadAd((CreateAdRequest()), _admob_Rewarded);
        }
    }
    #endregion


    #region Banner callback handlers

    /// <summary>
    /// The banner handlers act only in load index 2: loaded and opened show GameStat's three
    /// placeholders, while failed, closed and left-application hide them.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_pause.SetActive(true);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_fail.SetActive(true);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_complete.SetActive(true);
    }

    public void HandleAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
    {
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_pause.SetActive(false);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_fail.SetActive(false);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_complete.SetActive(false);

    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
         if (Application.loadedLevel == 2)
             GameStat.instance.ban_ad_placeholder_pause.SetActive(true);
         if (Application.loadedLevel == 2)
             GameStat.instance.ban_ad_placeholder_fail.SetActive(true);
         if (Application.loadedLevel == 2)
             GameStat.instance.ban_ad_placeholder_complete.SetActive(true);
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_pause.SetActive(false);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_fail.SetActive(false);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_complete.SetActive(false);
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_pause.SetActive(false);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_fail.SetActive(false);
        if (Application.loadedLevel == 2)
            GameStat.instance.ban_ad_placeholder_complete.SetActive(false);
    }
    #endregion

    #region Interstitial callback handlers
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
             // Closing an interstitial starts loading the next one, under whatever ID
             // _admob_Interstitial holds now.
             RequestInterstitial();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {

    }
    #endregion

    #region NativeExpress callback handlers triggered by BannerView


    //NativeExpressAd Callbacks-----------------------------------------------

    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {

    }

    public void HandleNativeExpresseAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {

    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {


    }

    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {

    }

    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {

    }
    #endregion


    #region RewardBasedVideo callback handlers
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // Closing a rewarded video loads the next one, so one is ready for the following request.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, GoogleMobileAds.Api.Reward args)
    {
        // Pays out using whatever rewardType holds from the last _show_rewarded_unity_admob
        // call.
        GetReward();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
    }
    #endregion



    #region Extra

    /// <summary>
    /// These helpers request banners at set positions and sizes; the first two pass true for _req,
    /// the rest keep the default false.
    /// </summary>
    public void _test_banner()
    {
        _show_admob_Banner_new(AdPosition.BottomRight, AdSize.Banner,true);
    }
    public void _test_smart_banner()
    {
        _show_admob_Banner_new(AdPosition.BottomRight, AdSize.SmartBanner,true);
    }
    public void test_smart_banner()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.SmartBanner);
    }
    public void test_Banner()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.Banner);
    }
    public void test_FullBanner()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.FullBanner);
    }
    public void test_MediumRectangle()
    {
        _show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle);
    }

    #endregion

    private string zoniId = "rewardedVideo";
    private string bannerPlacement = "Banner_Sniper";
    public void _rewarded_available_fun()
    {
        try
        {
        }
        catch(Exception e)
        { }
    }

    static bool isOnLastExitBannerAvailable = false;

    static bool isLastSmartBanner = true;

    public bool isQuit = false;

    float _last_time_scale = 1;

    /// <summary>
    /// On focus loss, every AudioSource present at that moment is paused, the menu's free-coin
    /// timer starts when its panel is open and a share flag is set, hideBanner and DestroyBanner
    /// are called, and time stops. On return, time is set to 1 before anything else, and audio
    /// sources found then are unpaused.
    /// </summary>
    void OnApplicationFocus(bool isFocus)
    {
        if (!isFocus)
        {

            AudioSource[] allAudioSources = FindObjectsOfType<AudioSource>();
            foreach (AudioSource audioS in allAudioSources)
            {
                audioS.Pause();
            }
            if (SceneManager.GetActiveScene().buildIndex == 1)
            {
                if (MainMenu.instance.free_coins_panel.activeSelf)
                {
                    if (MainMenu.instance.ishare || MainMenu.instance.isfacebook || MainMenu.instance.isyoutube)
                    {
                        MainMenu.instance.InitilizeFreeCoinTimer();
                    }
                }
            }

            hideBanner(false);
            DestroyBanner();
            allAudioSources = null;

            UnityEngine.Time.timeScale = 0;
        }
        else
        {

            Time.timeScale = 1;
            AudioSource[] allAudioSources = FindObjectsOfType<AudioSource>();
            if (SceneManager.GetActiveScene().buildIndex == 1)
            {
                if (MainMenu.instance.free_coins_panel.activeInHierarchy)
                {
                    if (MainMenu.instance.ishare || MainMenu.instance.isfacebook || MainMenu.instance.isyoutube)
                    {
                        MainMenu.instance.FinalFreeCoinTimer();
                    }
                }
            }
            if (SceneManager.GetActiveScene().buildIndex == 2)
            {
                // Pauses on return only during live play in build index 2: no briefing, complete
                // panel or failure, Gun.Active true, the shop closed and the user pref equal to 1.
                if (!mission_briefing_script .instance.briefing_bool && !GameStat.instance.CompletePanel.activeSelf && !GameStat.instance.flag_fail && Gun.Active && !pause_game.instance.shop.gameObject.activeInHierarchy && PlayerPrefs.GetInt("user") == 1)
                {
                   pause_game.instance.pause();
                }
            }
            // Unpausing comes after the pause check, so audio resumes even when pause() has just
            // been called.
            foreach (AudioSource audioS in allAudioSources)
            {
                audioS.UnPause();
            }
            allAudioSources = null;
        }
    }

    public void inappTest()
    {
        // Buys deal 0 through the same path as a real deal request.
        inAppDeals(0);
    }


}
