/*
 * Runs the in-level shot counter and reload cycle. Awake registers the static instance, fades a
 * white overlay, and shows the pause button only when the "user" pref is 1. Each Fire1 press in
 * Update hides one bullet icon and counts the shot. When the count reaches the "NumOfBullets"
 * pref, the Reload animation and sound start, fire and zoom are locked, the zoom state is kept in
 * flag, and wait_for_bullets is invoked 3.5 seconds later. That callback restores icons, counters,
 * controls and zoom only while enemies remain and the mission is undecided.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ControlFreak2;


public class level_loading : MonoBehaviour {
    public static level_loading instance;
    public GameObject[] player_position;
    public GameObject player, touch_canvas, action_Camera;

    public Text coins, ammos, out_of_ammo;
    public GameObject[] ammo_white;
    private Canvas touch;
    public Image whiteScreen;
    public Text failed_text;
    /// <summary>
    /// bullet_count holds the shots fired since the last refill; Update compares it with the
    /// NumOfBullets pref to start a reload.
    /// </summary>
    public int num = 1, bullet_count;
    private bool reloading;
    public static bool failed;
    public GameObject Rain;
    public Material Day;
    public Material Night;
    public GameObject DirectionLight;
    public GameObject FireButton;
    public bool flag;
    public GameObject MyScope;
    public bool ReloadFlag;
    public Slider ZoomSlider;
    /// <summary>
    /// WhiteBullets is the number of bullet icons still lit and also indexes ammo_white; it starts
    /// from, and refills to, the NumOfBullets pref.
    /// </summary>
    private int WhiteBullets;
    public GameObject ReloadSound;
    public GameObject pause_btn,level17_text;

    void Awake() {


        instance = this;
        // ignoreTimeScale is true, so both this fade and the one in waiting run even while
        // Time.timeScale is 0.
        whiteScreen.CrossFadeAlpha(1.0f, 2, true);
        StartCoroutine("waiting");
        if (PlayerPrefs.GetInt("user") == 0) {
            pause_btn.SetActive(false);
        }
        if (PlayerPrefs.GetInt("user") == 1) {
            pause_btn.SetActive(true);
        }
    }

    IEnumerator waiting() {
        yield return new WaitForSeconds(1);
        whiteScreen.CrossFadeAlpha(0.0f, 2, true);
        StopCoroutine("waiting");
    }

    void Start() {

		Invoke ("change_day_night", 0.1f);
		// Volume comes from the saved "sound" pref; pause_game compares that pref with 1.0 to
		// decide whether to mute and unmute.
		AudioListener.volume = PlayerPrefs.GetFloat ("sound");
        failed = false;
        bullet_count = 0;
        reloading = false;
        action_Camera.SetActive(false);
        touch = touch_canvas.GetComponent<Canvas>();
        // The touch canvas starts disabled, and nothing in this class enables it again.
        touch.enabled = false;
        ReloadFlag = true;
        WhiteBullets = PlayerPrefs.GetInt("NumOfBullets");
    }
    void change_day_night() {
    }
    void Update() {

        try
        {
            if (CF2Input.GetButtonDown("Fire1"))
            {
                // WhiteBullets - 1 is the highest lit icon, so with 4 bullets the first shot hides
                // ammo_white[3]. At 0 the index is -1, and the exception jumps to the empty catch
                // before the counters change, skipping the rest of that frame's Update.
                ammo_white[WhiteBullets - 1].SetActive(false);
                WhiteBullets--;
                bullet_count++;
            }
            // reloading stops the reload from starting again each frame until wait_for_bullets clears
            // it; the "null" string check keeps it from running once the level is marked failed or
            // complete.
            if (bullet_count >= PlayerPrefs.GetInt("NumOfBullets") && reloading == false && PlayerPrefs.GetString("level_failed_complete") == "null")
            {
                reloading = true;
                FireButton.SetActive(false);
                ZoomSlider.interactable = false;
                // Gun 0 animates the object tagged gun_used2; every other gun value uses gun_used.
                if (PlayerPrefs.GetInt("gun", 0) == 0)
                {

                    GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>().Play("Reload");
                    // The speed is set after Play, so this Reload state runs at 1.1 times normal
                    // speed.
                    GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>()["Reload"].speed = 1.1f;
                }
                else
                {
                    GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation>().Play("Reload");
                    GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation>()["Reload"].speed = 1.1f;
                }
                ReloadSound.SetActive(true);
                // Invoke runs on scaled time, so pausing with Time.timeScale 0 also holds back the
                // refill.
                Invoke("wait_for_bullets", 3.5f);
                // The zoom state is read before the scope is hidden so that wait_for_bullets can
                // put it back.
                flag = GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().Zooming;
                MyScope.SetActive(false);
                ReloadFlag = false;
            }
            // Shows the ammo pref plus one over the ammo_pack pref: with ammo 2 and ammo_pack 10
            // the label reads "3 / 10".
            ammos.text = (PlayerPrefs.GetInt("ammo", 0) + 1).ToString() + " / " + PlayerPrefs.GetInt("ammo_pack").ToString();
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Refills only while enemies remain and Gun.MissionDecided is 0; otherwise the fire button and zoom
    /// slider stay disabled.
    /// </summary>
    void wait_for_bullets() {
        // The enemy counter is looked up by object name on each call. If either check fails,
        // reloading stays true, and Update never starts another reload.
        if (GameObject.Find("Weltarex Script").GetComponent<EnemyCounter>().TotalEnemies != 0 && Gun.MissionDecided == 0)
        {
            bullet_count = 0;
            // The counters reset to a full magazine from the same pref that Update compares
            // against.
            WhiteBullets = PlayerPrefs.GetInt("NumOfBullets");
            reloading = false;
            // Gun 0 lights 2 icons for GunMagazine1 0, 3 for 1, and 4 for 2 or 3. Guns 1 to 7
            // light 4. Any other gun value relights none, although WhiteBullets is still reset.
            if (PlayerPrefs.GetInt("gun") == 0)
            {
                if (PlayerPrefs.GetInt("GunMagazine1") == 0)
                {
                    ammo_white[0].SetActive(true);
                    ammo_white[1].SetActive(true);
                }
                if (PlayerPrefs.GetInt("GunMagazine1") == 1)
                {
                    ammo_white[0].SetActive(true);
                    ammo_white[1].SetActive(true);
                    ammo_white[2].SetActive(true);
                }
                if (PlayerPrefs.GetInt("GunMagazine1") == 2 || PlayerPrefs.GetInt("GunMagazine1") == 3)
                {
                    ammo_white[0].SetActive(true);
                    ammo_white[1].SetActive(true);
                    ammo_white[2].SetActive(true);
                    ammo_white[3].SetActive(true);
                }
            }
            if (PlayerPrefs.GetInt("gun") == 1)
            {
                ammo_white[0].SetActive(true);
                ammo_white[1].SetActive(true);
                ammo_white[2].SetActive(true);
                ammo_white[3].SetActive(true);
            }
            if (PlayerPrefs.GetInt("gun") == 2)
            {
                ammo_white[0].SetActive(true);
                ammo_white[1].SetActive(true);
                ammo_white[2].SetActive(true);
                ammo_white[3].SetActive(true);
            }
            if (PlayerPrefs.GetInt("gun") == 3)
            {
                ammo_white[0].SetActive(true);
                ammo_white[1].SetActive(true);
                ammo_white[2].SetActive(true);
                ammo_white[3].SetActive(true);
            }
            if (PlayerPrefs.GetInt("gun") == 4)
            {
                ammo_white[0].SetActive(true);
                ammo_white[1].SetActive(true);
                ammo_white[2].SetActive(true);
                ammo_white[3].SetActive(true);
            }
            if (PlayerPrefs.GetInt("gun") == 5)
            {
                ammo_white[0].SetActive(true);
                ammo_white[1].SetActive(true);
                ammo_white[2].SetActive(true);
                ammo_white[3].SetActive(true);
            }
            if (PlayerPrefs.GetInt("gun") == 6)
            {
                ammo_white[0].SetActive(true);
                ammo_white[1].SetActive(true);
                ammo_white[2].SetActive(true);
                ammo_white[3].SetActive(true);
            }
            if (PlayerPrefs.GetInt("gun") == 7)
            {
                ammo_white[0].SetActive(true);
                ammo_white[1].SetActive(true);
                ammo_white[2].SetActive(true);
                ammo_white[3].SetActive(true);
            }
            ReloadFlag = true;
            FireButton.SetActive(true);
            ZoomSlider.interactable = true;
            // The same tag split as at reload start: gun 0 stops the animation on gun_used2, other
            // guns on gun_used.
            if (PlayerPrefs.GetInt("gun") == 0)
            {
                GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>().Stop("Reload");
            }
            else
            {
                GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation>().Stop("Reload");
            }
            ReloadSound.SetActive(false);
            // Restores the zoom state saved in flag when the reload began.
            GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().Zooming = flag;
        }
    }


}
