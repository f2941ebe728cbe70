/*
 * Starts the game from a splash scene. Start restores normal time, sets volume defaults once and
 * zeroes the static counters, then _pick_scene runs 2 s later. A user with neither the user nor
 * the Tutorial_lvl1 key set gets level keys reset to 0, an analytics event and build index 2.
 * Anyone else goes to index 1. _loading then loads that index one second later, and _change_scene
 * loads it while driving the loading bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewSplashScript : MonoBehaviour
{
    public static int levels_played;
    public static int levels_completed;

    public GameObject bg_panel;
    public GameObject loading_panel;
    int _scene_index;

    [Space]
    [Header("Loading Bar")]
    public Image _loading_bar;
    public Text _loading_percentage;

    private void Start()
    {
        Time.timeScale = 1;
        // PlayerPrefs.GetInt returns 0 for a missing key, so this runs only until the flag is
        // written, seeding music and sound at full volume once.
        if (PlayerPrefs.GetInt("sounds_firsttime") == 0)
        {
            PlayerPrefs.SetFloat("music", 1);
            PlayerPrefs.SetFloat("sound", 1);
            PlayerPrefs.SetInt("sounds_firsttime", 1);
        }
        levels_played = 0;
        levels_completed = 0;
        Invoke("_pick_scene", 2.0f);

    }

    void _pick_scene()
    {
        bg_panel.SetActive(true);
        if (PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
        {
            PlayerPrefs.SetInt("level_num1", 0);
            PlayerPrefs.SetInt("level_num", 0);
            loading_panel.SetActive(true);
            _scene_index = 2;

           Analytics.CustomEvent("Level_1_start_v45", new Dictionary<string, object>
           {
               {"start", 1 }
           });

            Invoke("_loading", 1.0f);
        }
        else
        {
            // Once user is 1, the first branch's condition can no longer hold, so every later
            // launch lands here.
            PlayerPrefs.SetInt("user", 1);
            loading_panel.SetActive(true);
            _scene_index = 1;
            Invoke("_loading", 1.0f);
        }

    }

    public void _start_loading()
    {
        StartCoroutine(_change_scene());
    }

    public void _loading()
    {
        SceneManager.LoadSceneAsync(_scene_index);
    }

        public IEnumerator _change_scene()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(_scene_index);
        while (!async.isDone)
        {
            print(async.progress);
            // The bar moves toward the load progress by at most Time.deltaTime per frame: at 60
            // fps about 0.017, so roughly 1.7% per frame.
            _loading_bar.fillAmount = Mathf.MoveTowards(_loading_bar.fillAmount, async.progress, Time.deltaTime);
            _loading_percentage.text = (_loading_bar.fillAmount * 100).ToString("F0") + " %";
            yield return null;
        }
        while (_loading_bar.fillAmount < 1f)
        {
            _loading_bar.fillAmount = 1f;
            _loading_percentage.text = (_loading_bar.fillAmount * 100).ToString("F0") + "%";
            yield return null;
        }
        yield return new WaitForSeconds(0.05f);
    }
}
