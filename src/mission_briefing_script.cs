/*
 * Runs the briefing screen shown before a level starts. Awake builds the level prefab picked by
 * the saved "level_num1" index, moves the player to that prefab's third child and keeps gameplay
 * controls hidden. Start fills in the briefing texts, types them out one character at a time with
 * two coroutines, schedules mission_initial_work's setup to run after two seconds and shows an ad
 * banner. When the briefing is closed, briefing_panel_off switches to the gameplay cameras and
 * controls, cancels the pending setup and runs its redo variant instead. Other methods show a
 * randomly chosen cross-promotion image, and when it is hidden they load a scene chosen by the
 * button that opened it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class mission_briefing_script : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it points at the most recently awakened briefing script.
	/// </summary>
	public static mission_briefing_script instance;

	[Serializable]
	public class Levels_enemy
	{
		public GameObject[] indicators;
	}

	public GameObject player;
	public Image TargetImage;
	public Image TargetImage2;
	public string[] Texts_target;
	public GameObject TargetText;
	public GameObject GunViewCamera;
	public GameObject fps_camera;
	public GameObject enemy_focus_camera;
	public GameObject SliderButton;
	public GameObject ZoomSlider;
	public GameObject look_touch_pad;
	public GameObject briefing_panel;
	public GameObject mission_number_text;
	public GameObject mission_short_briefing;
	public GameObject mission_detail_briefing;
	public GameObject pause_btn;
	public GameObject split_screen_img_lvl13;
	public Text score_text;
	public bool gun_cross_hair_bool;
	/// <summary>
	/// Each entry groups the indicator objects of one Levels_enemy.
	/// </summary>
	public Levels_enemy[] enemies_array;
	public GameObject[] indicator;
	public string[] short_briefing_strings;
	public string[] detail_briefing_strings;
	private Text txt;
	private String story;
	/// <summary>
	/// Set by the promo_init_fun_show_last_level_* methods and read by promo_init_fun_hide to pick
	/// which scene to load.
	/// </summary>
	private bool home_promo_pressed;
	private bool restart_promo_pressed;
	private bool next_promo_pressed;
	public Text text_short_desp;
	public Text text_long_desp;
	public bool briefing_bool;

	/// <summary>
	/// Index into cross_promo_init_imgs, picked once in Start and used by every promo show and hide
	/// call.
	/// </summary>
	public int cross_promo_init_val;
	public GameObject[] cross_promo_init_imgs;
	public string[] cross_promo_init_links;

	public GameObject tutorial_gameobject;

	/// <summary>
	/// Indexed by the saved "level_num1" value in Awake; the instantiated copy is kept in mylevel.
	/// </summary>
	public GameObject[] Levels;
	public GameObject mylevel;

	[Header("gun 'X' rotation limits per level")]
	public float[] minX;

	public float[] maxX;

	public GameObject bullet_lost_img;

	//lvl7 objects
	[Header("<-----level7 objects----->")]
	public GameObject[] humanslvl7;

	public GameObject pathruns7;


	//lvl8 objects
	[Header("<-----level8 objects----->")]
	public GameObject[] humanslvl8;
	public GameObject pathruns8;


	//lvl10 objects
	[Header("<-----level10 objects----->")]
	public GameObject[] humanslvl10;
	public GameObject pathruns10;
	public GameObject initial_failure_time_script;

	//lvl11 objects
	[Header("<-----level11 objects----->")]
	public GameObject[] humanslvl11;
	public GameObject pathruns11;


	//lvl12 objects
	[Header("<-----level12 objects----->")]
	public GameObject[] humanslvl12;
	public GameObject pathruns12;
	public GameObject initial_failure_time_script12;


	//lvl13 objects
	[Header("<-----level13 objects----->")]
	public GameObject[] humanslvl13;
	public GameObject pathruns13;


	//lvl14 objects
	[Header("<-----level14 objects----->")]
	public GameObject[] humanslvl14;
	public GameObject pathruns14;


	//lvl15 objects
	[Header("<-----level15 objects----->")]
	public GameObject[] humanslvl15;
	public GameObject pathruns15;


	//lvl16 objects
	[Header("<-----level16 objects----->")]
	public GameObject[] humanslvl16;
	public GameObject pathruns16;


	//lvl17 objects
	[Header("<-----level17 objects----->")]
	public GameObject[] humanslvl17;
	public GameObject pathruns17;
	public GameObject tyre1;
	public GameObject tyre2;


	//lvl18 objects
	[Header("<-----level18 objects----->")]
	public GameObject[] humanslvl18;
	public GameObject pathruns18;
	public GameObject initial_failure_time_script_lvl18;

	//lvl19 objects
	[Header("<-----level19 objects----->")]
	public GameObject[] humanslvl19;
	public GameObject pathruns19;
	public GameObject initial_failure_time_script_lvl19;


	//lvl20 objects
	[Header("<-----level20 objects----->")]
	public GameObject[] humanslvl20;
	public GameObject pathruns20;


	//lvl21 objects
	[Header("<-----level21 objects----->")]
	public GameObject[] humanslvl21;
	public GameObject pathruns21;
	public GameObject initial_failure_time_script_lvl21;

	//lvl22 objects
	[Header("<-----level22 objects----->")]
	public GameObject[] humanslvl22;
	public GameObject pathruns22;
	public GameObject initial_failure_time_script_lvl22;
	public GameObject targetcar_dummy;

	//lvl23 objects
	[Header("<-----level23 objects----->")]
	public GameObject[] humanslvl23;
	public GameObject pathruns23;


	//lvl24 objects
	[Header("<-----level24 objects----->")]
	public GameObject[] humanslvl24;
	public GameObject pathruns24;


	//lvl25 objects
	[Header("<-----level25 objects----->")]
	public GameObject[] humanslvl25;
	public GameObject pathruns25;


	//lvl26 objects
	[Header("<-----level26 objects----->")]
	public GameObject[] humanslvl26;
	public GameObject pathruns26;
	public GameObject initial_failure_time_script_lvl26;


	//lvl27 objects
	[Header("<-----level27 objects----->")]
	public GameObject[] humanslvl27;
	public GameObject pathruns27;


	//lvl28 objects
	[Header("<-----level28 objects----->")]
	public GameObject[] humanslvl28;
	public GameObject initial_failure_time_script_lvl28;


	//lvl29 objects
	[Header("<-----level29 objects----->")]
	public GameObject[] humanslvl29;
	public GameObject pathruns29;


	//lvl31 objects
	[Header("<-----level31 objects----->")]
	public GameObject[] humanslvl31;
	public GameObject pathruns31;
	public GameObject initial_failure_time_script_lvl31;


	//lvl33 objects
	[Header("<-----level33 objects----->")]
	public GameObject[] humanslvl33;
	public GameObject pathruns33;
	public GameObject initial_failure_time_script_lvl33;
	public GameObject dogpath33;


	//lvl34 objects
	[Header("<-----level34 objects----->")]
	public GameObject[] humanslvl34;
	public GameObject pathruns34;


	//lvl35 objects
	[Header("<-----level35 objects----->")]
	public GameObject[] humanslvl35;
	public GameObject pathruns35;
	public GameObject initial_failure_time_script_lvl35;

	//lvl36 objects
	[Header("<-----level36 objects----->")]
	public GameObject[] humanslvl36;
	public GameObject pathruns36;
	public GameObject initial_failure_time_script_lvl36;

	//lvl37 objects
	[Header("<-----level37 objects----->")]
	public GameObject[] humanslvl37;
	public GameObject pathruns37;
	public GameObject initial_failure_time_script_lvl37;

	/// <summary>
	/// Delay in seconds after each typed character, so 40 plain characters take about one second at
	/// the default 0.025.
	/// </summary>
	public float waitTime = 0.025f;

	void Awake()
	{
		instance = this;
		// Runs before the cameras are toggled below, so the split-screen layout is already set
		// when the enemy focus camera is shown during the briefing.
		camera_single_double_fun();
		briefing_bool = true;
		fps_camera.SetActive(false);
		SliderButton.SetActive(false);
		ZoomSlider.SetActive(false);
		pause_btn.SetActive(false);
		bullet_lost_img.SetActive(false);
		// Keeps the look pad from steering the view while the briefing is up; briefing_panel_off
		// releases it on most levels.
		look_touch_pad.GetComponent<TouchTrackPad>().cantBeControlledDirectly = true;

		int index = PlayerPrefs.GetInt("level_num1");

		mylevel = Instantiate(Levels[index]);
		try
		{
			// Child index 2 of the level prefab is used as the spawn point. If the prefab has
			// fewer than three children, the exception is caught and the player keeps its scene
			// position and rotation.
			player.transform.position = mylevel.transform.GetChild(2).transform.position;
			player.transform.eulerAngles = mylevel.transform.GetChild(2).transform.eulerAngles;
		}
		catch (Exception e)
		{
		}
	}

	public void mission_init_work()
	{
		mission_initial_work.instance.initial_behaviours();
		mission_initial_work.instance.headshot_indicator_show();
	}

	public void mission_init_work_redo()
	{
		mission_initial_work.instance.initial_behaviours_redo();
	}


	void Start()
	{
		// The level number is shown one-based and padded to two digits, so a saved index of 4
		// displays as 05.
		mission_number_text.GetComponent<Text>().text = "关卡 " + (PlayerPrefs.GetInt("level_num1") + 1).ToString("00");
		mission_short_briefing.GetComponent<Text>().text =
			short_briefing_strings[PlayerPrefs.GetInt("level_num1", 0)];
		mission_detail_briefing.GetComponent<Text>().text =
			detail_briefing_strings[PlayerPrefs.GetInt("level_num1", 0)];
		// The target text is indexed by the "level_num" key, not "level_num1" as used for the
		// briefing strings above.
		TargetText.GetComponent<Text>().text = Texts_target[PlayerPrefs.GetInt("level_num", 0)];
		TargetText.SetActive(true);
		
		text_short_desp = mission_short_briefing.GetComponent<Text>();
		if (text_short_desp != null)
		{
			StartCoroutine(typewriter_Effect_short_desp());
		}

		text_long_desp = mission_detail_briefing.GetComponent<Text>();
		if (text_long_desp != null)
		{
			StartCoroutine(typewriter_Effect_long_desp());
		}

		// Setup runs after two seconds unless briefing_panel_off cancels it first.
		Invoke("mission_init_work", 2);
		// Random.Range with integers excludes the upper bound, so the value lies in [0, Length).
		cross_promo_init_val = UnityEngine.Random.Range(0, cross_promo_init_imgs.Length);
		
		        try
            {
                _ads_manager.Instance._show_admob_Banner_new(AdPosition.TopRight, AdSize.MediumRectangle, true);
                _ads_manager.Instance.hideBanner(false);
            }
            catch(Exception ex) { }
            
	}

	public void promo_init_fun_show_last_level_home()
	{
		cross_promo_init_imgs[cross_promo_init_val].SetActive(true);
		home_promo_pressed = true;
		        try
            {
                _ads_manager.Instance.hideBanner(false);
            }
            catch(Exception ex) { }

	}
	
	public void promo_init_fun_show_last_level_restart()
	{
		cross_promo_init_imgs[cross_promo_init_val].SetActive(true);
		restart_promo_pressed = true;
		        try
            {
                _ads_manager.Instance.hideBanner(false);
            }
            catch(Exception ex) { }

	}
	public void promo_init_fun_show_last_level_next()
	{
		cross_promo_init_imgs[cross_promo_init_val].SetActive(true);
		next_promo_pressed = true;
		        try
            {
                _ads_manager.Instance.hideBanner(false);
            }
            catch(Exception ex) { }

	}

	public void promo_init_fun_show()
	{
		cross_promo_init_imgs[cross_promo_init_val].SetActive(true);
	}

	public void promo_init_fun_hide()
	{
		cross_promo_init_imgs[cross_promo_init_val].SetActive(false);
		if (home_promo_pressed)
		{
			// The flags are checked in order, so each one that is set triggers its own scene load.
			Application.LoadLevel("Menu Scene");
		}

		if (restart_promo_pressed)
		{
			Application.LoadLevel("MyLevels");
		}

		if (next_promo_pressed)
		{
			Application.LoadLevel("Menu Scene");
		}
	}

	public void promo_init_open_link(int val)
	{
		Application.OpenURL(cross_promo_init_links[val]);
	}

	/// <summary>
	/// Reveals the short briefing text one character at a time. Plain characters are appended
	/// directly. A colour tag of the form &lt;color=#RRGGBB&gt;word&lt;/color&gt; is split so each
	/// character of the word gets its own complete colour tag, which keeps the rich text balanced
	/// at every step.
	/// </summary>
	IEnumerator typewriter_Effect_short_desp()
	{
		string l_Text;
		string color;
		string word;
		int index;
		int wordIndex;
		int j;

		l_Text = text_short_desp.text;
		text_short_desp.text = string.Empty;

		color = string.Empty;
		word = string.Empty;

		for (index = 0; index < l_Text.Length; index++)
		{
			if (l_Text[index] == '<')
			{
				// A '<' not followed by 'c' is dropped, and the loop still waits one step.
				if (l_Text[index + 1] == 'c')
				{
					word = string.Empty;

					// Takes the seven characters after "<color=", the # and six hex digits.
					color = l_Text.Substring(index + 7, 7);
					// Skips the whole 15-character opening tag: 7 for "<color=", 7 for the colour
					// and 1 for '>'.
					index += 15;
					wordIndex = index;

					for (wordIndex = index; wordIndex < l_Text.Length; wordIndex++)
					{
						if (l_Text[wordIndex] == '<')
						{
							// "</color" is seven characters, so index lands on the closing '>' and
							// the outer loop's increment moves past it. For
							// "<color=#FF0000>Go</color>!" this types G and o in red, then '!'.
							index = wordIndex + 7;
							for (j = 0; j < word.Length; j++)
							{
								text_short_desp.text = text_short_desp.text + "<color=" + color + ">" + word[j] +
								                       "</color>";

								yield return new WaitForSeconds(waitTime);
							}

							break;
						}

						word = word + l_Text[wordIndex];
					}
				}
			}
			else
			{
				text_short_desp.text = text_short_desp.text + l_Text[index];
			}

			yield return new WaitForSeconds(waitTime);
		}

		StopCoroutine("typewriter_Effect_short_desp");
	}


	/// <summary>
	/// Does the same as typewriter_Effect_short_desp for the detailed briefing text, with the same
	/// tag layout and the same per-character delay.
	/// </summary>
	IEnumerator typewriter_Effect_long_desp()
	{
		string l_Text;
		string color;
		string word;
		int index;
		int wordIndex;
		int j;

		l_Text = text_long_desp.text;
		text_long_desp.text = string.Empty;

		color = string.Empty;
		word = string.Empty;

		for (index = 0; index < l_Text.Length; index++)
		{
			if (l_Text[index] == '<')
			{
				if (l_Text[index + 1] == 'c')
				{
					word = string.Empty;

					color = l_Text.Substring(index + 7, 7);
					index += 15;
					wordIndex = index;

					for (wordIndex = index; wordIndex < l_Text.Length; wordIndex++)
					{
						if (l_Text[wordIndex] == '<')
						{
							// Lands on the '>' of "</color>", which the outer loop's increment
							// then skips.
							index = wordIndex + 7;
							for (j = 0; j < word.Length; j++)
							{
								text_long_desp.text = text_long_desp.text + "<color=" + color + ">" + word[j] + "</color>";
								yield return new WaitForSeconds(waitTime);
							}

							break;
						}

						word = word + l_Text[wordIndex];
					}
				}
			}
			else
			{
				text_long_desp.text = text_long_desp.text + l_Text[index];
			}

			yield return new WaitForSeconds(waitTime);
		}

		StopCoroutine("typewriter_Effect_long_desp");
	}


	/// <summary>
	/// Called when the briefing is dismissed. It switches from the briefing view to the gun camera,
	/// enables controls according to saved preferences and hands over to the mission's redo setup.
	/// </summary>
	public void briefing_panel_off()
	{
		briefing_panel.SetActive(false);
		if (PlayerPrefs.GetInt("user") == 1)
		{
			pause_btn.SetActive(true);
		}

		fps_camera.SetActive(true);
		enemy_focus_camera.SetActive(false);
		split_screen_img_lvl13.SetActive(false);
		GunViewCamera.SetActive(true);

		// On the first level for a user flagged 0, the zoom slider stays hidden and the look pad
		// stays locked.
		if (PlayerPrefs.GetInt("level_num") == 0 && PlayerPrefs.GetInt("user") == 0)
		{
			ZoomSlider.SetActive(false);
			ZoomSlider.GetComponent<Slider>().interactable = true;
		}
		else
		{
			ZoomSlider.SetActive(true);
			ZoomSlider.GetComponent<Slider>().interactable = true;
			look_touch_pad.GetComponent<TouchTrackPad>().cantBeControlledDirectly = false;
		}

		// A saved "gun" value of 0 selects the object tagged "gun_used2"; any other value selects
		// "gun_used".
		if (PlayerPrefs.GetInt("gun") == 0)
		{
			GameObject.FindGameObjectWithTag("gun_used2").GetComponent<Animation>().Play("StartGunAnimation");
		}
		else
		{
			GameObject.FindGameObjectWithTag("gun_used").GetComponent<Animation>().Play("StartGunAnimation");
		}

		// Uses the mission_initial_work component on this instantiated level rather than the
		// static instance used by the calls below.
		mylevel.GetComponent<mission_initial_work>().indicator_work_fun();
		gun_cross_hair_bool = true;

		if (PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
		{
			GetComponent<TutorialLevel>().enabled = true;
		}

		briefing_bool = false;

		// Stops the two-second delayed setup from Start so it cannot run after the briefing is
		// closed; the redo variant runs instead.
		CancelInvoke("mission_init_work");
		mission_init_work_redo();
		mission_initial_work.instance.headshot_indicator_hide();
	}

	/// <summary>
	/// For level numbers 13 and 42 (one-based, from "level_num"), shows the split-screen image and
	/// sets the enemy focus camera's viewport to span x from -0.5 to 0.5, so only the part inside
	/// the left half of the screen is drawn.
	/// </summary>
	public void camera_single_double_fun()
	{
		if (PlayerPrefs.GetInt("level_num") + 1 == 13 || PlayerPrefs.GetInt("level_num") + 1 == 42)
		{
			split_screen_img_lvl13.SetActive(true);
			enemy_focus_camera.GetComponent<Camera>().rect = new Rect(-0.5f, 0.0f, 1, 1);
		}
	}
}
