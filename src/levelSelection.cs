/*
 * Drives the menu scene's three panels (the main page, the mission list and the per-mission level
 * pages) and unlocks buttons from the saved "MissionCheck" progress. Awake picks the opening panel
 * from the static pause_game.level_panel flag, which the game scene sets so the menu reopens on
 * the mission list. Awake clears that flag so a later plain visit starts on main. Start enables
 * level and mission buttons, and setlevel stores the chosen level before a coroutine shows the
 * loading panel and loads the "main" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelSelection : MonoBehaviour {

    /// <summary>
    /// After Awake exactly one of main or mission is visible and levelsel is hidden; the Back and
    /// Play handlers keep swapping these same objects.
    /// </summary>
    public GameObject main, mission, levelsel, SoundOn, SoundOff,loding;
    public UnityEngine.UI.Button[] b,mis;
    public GameObject[] level;

	// Use this for initialization
	void Awake () {
        

        if (pause_game.level_panel == true)
        {
            pause_game.level_panel = false;
            mission.SetActive(true);
            levelsel.SetActive(false);
            main.SetActive(false);
        }
        else
        {
            main.SetActive(true);
            mission.SetActive(false);
            levelsel.SetActive(false);
        }
	}

    void Start()
    {
        Time.timeScale = 1f;
        // Index 0 is never touched, so b[0] keeps its scene setting. Button i unlocks when i is
        // below MissionCheck: with MissionCheck 3, only b[1] and b[2] become interactable.
        for (int i = 1; i < b.Length; i++)
        {
            if (i < PlayerPrefs.GetInt("MissionCheck"))
            {
                b[i].interactable = true;
            }
            // Mission tabs unlock every ten levels: MissionCheck 11 opens mis[1], 21 opens mis[2],
            // 31 opens mis[3] and 41 opens mis[4]. These checks don't depend on i, so they run
            // only when b has two or more entries.
            if (PlayerPrefs.GetInt("MissionCheck") >= 11)
            {
                mis[1].interactable = true;
            }
            if (PlayerPrefs.GetInt("MissionCheck") >= 21)
            {
                mis[2].interactable = true;
            }
            if (PlayerPrefs.GetInt("MissionCheck") >= 31)
            {
                mis[3].interactable = true;
            }
            if (PlayerPrefs.GetInt("MissionCheck") >= 41)
            {
                mis[4].interactable = true;
            }

        }
    }
	// Update is called once per frame
	void Update () {
	
	}
    public void Play()
    {
        main.SetActive(false);
        mission.SetActive(true); 
          
    }
    public void BackMission()
    {
        mission.SetActive(true);
        levelsel.SetActive(false);       
    }
    public void BackMain()
    {
        main.SetActive(true);
        mission.SetActive(false);
    }
    public void MissionLevel(int missionIndex)
    {
        // Shows only the level page for mission missionIndex; it must be a valid index into level.
        for (int i = 0; i < level.Length; i++)
        {
            level[i].SetActive(false);

        }
        level[missionIndex].SetActive(true);
        levelsel.SetActive(true);

    }
    /// <summary>
    /// The sound buttons swap which icon shows and set the global listener volume to 1 or 0;
    /// nothing is written to prefs here.
    /// </summary>
    public void SoundOnn()
    {
        SoundOff.SetActive(false);
        SoundOn.SetActive(true);
        AudioListener.volume = 1;
    }
    public void setlevel(int levelNumber)
    {
        // The level is saved to PlayerPrefs before loading so it survives the scene change.
        PlayerPrefs.SetInt("Level", levelNumber);
        StartCoroutine(Loadding());
    }
    public void SoundOf()
    {
        SoundOn.SetActive(false);
        SoundOff.SetActive(true);
        AudioListener.volume = 0;
    }
    public void RateUs()
    {
        Application.OpenURL("market://details?id=com.example.sniper.game");
    }
    public void MoreDev()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void Quit()
    {
    }

    IEnumerator Loadding()
    {
        loding.SetActive(true);
        // The two waits keep the loading panel up for three seconds in total before the scene
        // switch.
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(2f);      
        SceneManager.LoadScene("main");

    }
}
