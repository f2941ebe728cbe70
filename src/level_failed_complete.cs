/*
 * Reads the shared "level_failed_complete" key that the level scripts write, and shows the
 * matching result screen once. Start clears the key and hides the canvases. Each frame, Update
 * mirrors the coin count and, on "complete" or "failed", resets the key and calls level_complete
 * or level_failed. Those methods write the rewards and progress to PlayerPrefs, then start a
 * coroutine that disables the gun, nearly freezes time and shows a canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class level_failed_complete : MonoBehaviour
{
    public GameObject failed_canvas;
    public GameObject complete_canvas;
    public GameObject touch_canvas;
    public GameObject loading;
    public GameObject action_Camera;
    public GameObject top_bar;
    public Text coins_text;
    public Text bar_text;
    public Text headshot, bodyshot, total;
    public Gun gun;
    public Gun gun2;
    GunHanddle gun_z;
    public Slider slide;//Aim
    public GameObject cam_action;

    /// <summary>
    /// This flag is static, so it keeps its value across scene loads. Both result paths set it
    /// false.
    /// </summary>
    public static bool gun_scope = true;

    public Text failed_text;

    bool level_comp;
    bool Ads;
    bool result_shown;

    Canvas touch;
    void Start()
    {
        // Clearing the key at load stops a result written in an earlier level from triggering a
        // screen straight away.
        PlayerPrefs.SetString("level_failed_complete", "null");
        failed_canvas.SetActive(false);
        complete_canvas.SetActive(false);
        top_bar.SetActive(false);
        touch = touch_canvas.GetComponent<Canvas>();
        level_comp = false;
        result_shown = false;
    }

    // Update is called once per frame
    void Update()
    {
        bar_text.text = PlayerPrefs.GetInt("coins").ToString();
        // result_shown makes the result apply once; resetting the key to "null" keeps it from firing
        // again.
        if (PlayerPrefs.GetString("level_failed_complete") == "complete" && result_shown == false)
        {
            slide.value = 0;
            result_shown = true;
            PlayerPrefs.SetString("level_failed_complete", "null");
            gun_scope = false;
            level_comp = true;
            // The touch canvas is turned off when try_counter has reached 5, and the counter goes
            // back to 0. For example, 4 becomes 5 on this win, and the next win disables touch and
            // resets the counter.
            if (PlayerPrefs.GetInt("try_counter") >= 5)
            {
                touch.enabled = false;
                PlayerPrefs.SetInt("try_counter", 0);
            }
            else

                PlayerPrefs.SetInt("try_counter", PlayerPrefs.GetInt("try_counter") + 1);

            level_complete();
        }
        else if (PlayerPrefs.GetString("level_failed_complete") == "failed" && result_shown == false)
        {
            // When level_loading.failed is true, the text is left unchanged.
            if (level_loading.failed == false)
            {
                failed_text.text = "You Killed Wrong Person";
            }
            slide.value = 0;
            gun_scope = false;
            result_shown = true;
            PlayerPrefs.SetString("level_failed_complete", "null");
            PlayerPrefs.SetInt("failed_counter", PlayerPrefs.GetInt("failed_counter") + 1);
            level_failed();
        }


    }
    public void level_failed()
    {
        // The key is the level number as a string. For example, level_num 3 stores 0 under "3".
        PlayerPrefs.SetInt(PlayerPrefs.GetInt("level_num").ToString(), 0);

        StartCoroutine("failed");

    }

    public void level_complete()
    {
        // With a head shot, 1000 + 500 = 1500 coins are added. Otherwise 0 + 500 = 500 are added.
        // The flag is cleared so the bonus applies only once.
        if (Hit_Head.head_shot == true)
        {
            Hit_Head.head_shot = false;
            PlayerPrefs.SetInt("headshot", 1000);
            PlayerPrefs.SetInt("bodyshot", 500);
            headshot.text = PlayerPrefs.GetInt("headshot").ToString();
            bodyshot.text = PlayerPrefs.GetInt("bodyshot").ToString();
            PlayerPrefs.SetInt("Total", PlayerPrefs.GetInt("headshot") + PlayerPrefs.GetInt("bodyshot"));
            total.text = PlayerPrefs.GetInt("Total").ToString();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + PlayerPrefs.GetInt("Total"));

        }
        else
        {
            PlayerPrefs.SetInt("headshot", 0);
            PlayerPrefs.SetInt("bodyshot", 500);
            headshot.text = PlayerPrefs.GetInt("headshot").ToString();
            bodyshot.text = PlayerPrefs.GetInt("bodyshot").ToString();
            PlayerPrefs.SetInt("Total", PlayerPrefs.GetInt("headshot") + PlayerPrefs.GetInt("bodyshot"));
            total.text = PlayerPrefs.GetInt("Total").ToString();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + PlayerPrefs.GetInt("Total"));

        }
        StartCoroutine("complete");

    }
    IEnumerator failed()
    {
        // The one-second wait runs before the timeScale change, so it completes at normal speed.
        // The next lines need an object tagged "gun_used" that has a Gun component.
        yield return new WaitForSeconds(1f);
        GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().enabled = false;
        Time.timeScale = 0.00001f;
        action_Camera.SetActive(false);
        touch.enabled = false;
        if (PlayerPrefs.GetInt("user") == 0)
        {
            top_bar.SetActive(false);
        }
        else
            top_bar.SetActive(true);
        failed_canvas.SetActive(true);

    }
    IEnumerator complete()
    {
        // GunView is hidden at once, before the delay, and must exist or Find returns null.
        GameObject.Find("GunView").SetActive(false);
        // Progress advances only when this level is at or beyond the stored mark. For example,
        // with level_num 4 and level_complete 4, the mark becomes 5. A mark above 21 is not
        // raised, while level_complete1 has no such limit.
        if (PlayerPrefs.GetInt("level_complete") <= PlayerPrefs.GetInt("level_num"))
        {
            if (PlayerPrefs.GetInt("level_complete") <= 21)
                PlayerPrefs.SetInt("level_complete", PlayerPrefs.GetInt("level_num") + 1);
            if (PlayerPrefs.GetInt("level_complete1") <= PlayerPrefs.GetInt("level_num"))
            {
                PlayerPrefs.SetInt("level_complete1", PlayerPrefs.GetInt("level_num") + 1);
            }
        }

        yield return new WaitForSeconds(1f);
        GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().enabled = false;
        Time.timeScale = 0.000001f;
        touch.enabled = false;
        if (PlayerPrefs.GetInt("user") == 0)
        {
            top_bar.SetActive(false);
        }
        else
            top_bar.SetActive(true);
        complete_canvas.SetActive(true);
    }
}
