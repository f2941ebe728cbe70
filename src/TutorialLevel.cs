/*
 * Runs the first-level tutorial for a new user on level 0 as a chain of steps. Start arms the
 * chain, hides controls at 0.2 s, shows the tutorial at 1.5 s and the zoom slider at 2.0 s, and
 * locks the look trackpad. Update ends the zoom step once the zoom image is shown and the slider
 * passes 0.5. FixedUpdate then waits for the camera to face a floor-tagged collider, which ends
 * the aim step and shows the fire button. Each step logs an analytics event and typewrites one
 * caption.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class TutorialLevel : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it points to whichever instance started last.
    /// </summary>
    public static TutorialLevel instance;
    public GameObject ObjectOfTutorial, RotationObject, Slider, tutorial_handle_outline, StealthButton, FireButton, tutorial_firebtn_outline, Hand, StealthText, StealthArrow, ZoomImage, StealthCircle, FireArrow, look_touch_pad, next_btn_rim;
    /// <summary>
    /// flag lets the zoom step finish once. flag_ray keeps the floor raycast running only during
    /// the aim step. flag2 is only set true in Start.
    /// </summary>
    public bool flag, flag_ray, flag2;

    public Text[] texts_of_aniamtions;
    public Text text_to_animate;
    public int[] fov_cam_zoom_gun;

    /// <summary>
    /// One cached wait is shared by every typewriter tick rather than a new object per yield.
    /// </summary>
    WaitForSeconds waitseconds = new WaitForSeconds(0.05f);

    // Use this for initialization
    void Start()
    {
        instance = this;
        flag = false;
        flag2 = true;
        // The tutorial runs only on level 0 for a new user, and only there flag arms its zoom step.
        // The trackpad is locked until the zoom step finishes.
        if (PlayerPrefs.GetInt("level_num") == 0 && PlayerPrefs.GetInt("user") == 0)
        {
            flag = true;
            Invoke("SetTutorial", 1.5f);
            Invoke("ObjectFalse", 0.2f);
            look_touch_pad.GetComponent<ControlFreak2.TouchTrackPad>().cantBeControlledDirectly = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (ZoomImage.activeInHierarchy && Slider.gameObject.GetComponent<Slider>().value > 0.5f && flag)
        {
            print("here slider");
            Invoke("rotation_object_on", 0.1f);
            // Needs mission_briefing_script.instance set and its mylevel carrying a
            // mission_initial_work component, or this throws.
            mission_briefing_script.instance.mylevel.GetComponent<mission_initial_work>().turn_on_indicator_for_tutorialvl1();
            flag_ray = true;
            flag = false;
        }
    }

    void FixedUpdate()
    {
        RaycastHit Hit;
        // While armed, casts up to 1500 units along the camera's view every physics step; clearing
        // flag_ray on a floor hit ends the aim step once.
        if (flag_ray == true && Physics.Raycast(Camera.main.transform.position, Camera.main.transform.forward, out Hit, 1500.0f))
        {
            if (Hit.collider.gameObject.tag == "floor")
            {
                flag_ray = false;
                rotation_object_off();
            }
        }
    }

    void SetTutorial()
    {
        ObjectOfTutorial.SetActive(true);
        Invoke("SliderOn", 0.5f);
    }
    void ObjectFalse()
    {
        RotationObject.SetActive(false);
        Slider.SetActive(false);
        StealthButton.SetActive(false);
        FireButton.SetActive(false);
    }

    void SliderOn()
    {
        Slider.SetActive(true);
        Hand.SetActive(true);
        tutorial_handle_outline.SetActive(true);
        play_text_anim_fun(0);

        string eventName = "Level_1_zoom_v45";

        Analytics.CustomEvent(eventName, new Dictionary<string, object>
        {
            {"zoom", 1 }
        });

    }

    void StealthOn()
    {
        Slider.SetActive(false);
        Hand.SetActive(false);
        StealthArrow.SetActive(true);
        StealthText.SetActive(true);
        FireButton.SetActive(false);
    }

    void rotation_object_off()
    {
        RotationObject.SetActive(false);
        FireButton.SetActive(true);
        FireArrow.SetActive(true);
        tutorial_firebtn_outline.SetActive(true);
        play_text_anim_fun(2);
        next_btn_rim.SetActive(true);

        string eventName = "Level_1_shoot_v45";

        Analytics.CustomEvent(eventName, new Dictionary<string, object>
        {
            {"shoot", 1 }
        });
    }

    void rotation_object_on()
    {
        look_touch_pad.GetComponent<ControlFreak2.TouchTrackPad>().cantBeControlledDirectly = false;
        Hand.SetActive(false);
        Slider.SetActive(false);
        RotationObject.SetActive(true);
        play_text_anim_fun(1);

        string eventName = "Level_1_aim_v45";

        Analytics.CustomEvent(eventName, new Dictionary<string, object>
        {
            {"aim", 1 }
        });
    }

    public void play_text_anim_fun(int index)
    {
        // The coroutine reads text_to_animate on every tick, so a previous run left going would
        // write into the new caption. Stopping by name works only because it is started by name.
        StopCoroutine("typewriter_Effect_tutorial");
        text_to_animate = texts_of_aniamtions[index];
        StartCoroutine("typewriter_Effect_tutorial");
    }

    IEnumerator typewriter_Effect_tutorial()
    {
        // The caption as currently displayed is the source. It is cleared and then rebuilt one
        // character per 0.05 s tick.
        string nonParseText = text_to_animate.text;
        text_to_animate.text = string.Empty;

        string ColorString = string.Empty;
        string parseText = string.Empty;

        for (int i = 0; i < nonParseText.Length; i++)
        {
            //<
            if (nonParseText[i] == '<')
            {
                // Assumes a tag of the form <color=#RRGGBB>: the 7 characters after '<color=' are
                // the colour, and adding 15 skips the whole opening tag. For
                // '<color=#FF0000>Hi</color>', ColorString is '#FF0000' and i lands on 'H'.
                if (nonParseText[i + 1] == 'c')
                {
                    parseText = string.Empty;
                    ColorString = nonParseText.Substring(i + 7, 7);
                    i = i + 15;

                    // Collects the tagged text up to the next '<'. i = j + 7 then lands on the '>'
                    // of '</color>', which the outer loop's i++ steps past.
                    for (int j = i; j < nonParseText.Length; j++)
                    {
                        //<
                        if (nonParseText[j] == '<')
                        {
                            i = j + 7;
                            for (int k = 0; k < parseText.Length; k++)
                            {
                                // Each character gets its own colour tag, so the partly typed text
                                // stays well-formed rich text.
                                text_to_animate.text = text_to_animate.text + "<color=" + ColorString + ">" + parseText[k] + "</color>";
                                yield return waitseconds;
                            }
                            break;
                        }
                        else
                        {
                            parseText += nonParseText[j];
                        }
                    }
                }
            }
            else
            {
                text_to_animate.text = text_to_animate.text + nonParseText[i];
            }

            yield return waitseconds;
        }
        StopCoroutine("typewriter_Effect_tutorial");
    }
}
