/*
 * Runs the main menu of a Unity scene. It switches between the start, gun, level and quit panels,
 * runs a shop for gun attachments, steps through a level carousel and toggles audio. The public
 * methods are UI callbacks. Most panel changes show the loading object and start a coroutine by
 * name, which hides it after a delay; gameplay loads main_scene after three seconds. Persistent
 * state lives in PlayerPrefs: the coin balance, the chosen gun ("gun" 1 or 2), attachment
 * ownership flags stored as the string "true", chosen attachment indices, per-gun stat floats and
 * the selected level. Attachment methods read "gun" as set by gunSingleShot or gunSemiShot, and
 * each transaction charges whatever price the last assign_price_tag call stored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The public GameObject, Button, Slider and Text fields are serialized scene references. The
/// methods toggle them directly with no null checks, so each one used must be assigned in the
/// scene.
/// </summary>
public class start_script : MonoBehaviour
{
	public GameObject Start_game;
	public GameObject gun_select;
	public GameObject level_select;
	public GameObject loading;
	public GameObject quit;
	public GameObject coins_sprite;
	/// <summary>
	/// Index 0 is the model shown for "gun" value 1 and index 1 the model for value 2.
	/// gunSingleShot and gunSemiShot toggle exactly these two entries.
	/// </summary>
	public GameObject[] gun;
	public GameObject scope_cam;
	public Camera main_cam;
	/// <summary>
	/// Indexed with the stored "gun" value minus one, so "gun" must be 1 or 2 whenever Scope,
	/// muzzle, ammo, magazie or back_To_Gun run. A missing key reads as 0 and would give index -1.
	/// </summary>
	public Text[] gun_name;
	/// <summary>
	/// Attachment models for each gun: the single_shot arrays serve gun 1 and the semi_shot arrays
	/// gun 2. Scope arrays need four entries, one per carousel panel 0–3; muzzle, magazine and ammo
	/// arrays need two each.
	/// </summary>
	public GameObject[] gun_single_shot_muzzle;
	public GameObject[] gun_single_shot_scope;
	public GameObject[] gun_single_shot_magazine;
	public GameObject[] gun_single_shot_ammo;
	public GameObject[] gun_semi_shot_muzzle;
	public GameObject[] gun_semi_shot_scope;
	public GameObject[] gun_semi_shot_magazine;
	public GameObject[] gun_semi_shot_ammo;
	/// <summary>
	/// At most one of these bars is active: the one for the open attachment category. back_To_Gun
	/// and Start hide all four.
	/// </summary>
	public GameObject Purchase_bar_scope;
	public GameObject Purchase_bar_muzzle;
	public GameObject Purchase_bar_magazine;
	public GameObject Purchase_bar_ammo;
	/// <summary>
	/// When a carousel shows an unowned option, it enables only the buy button for that option and
	/// disables the rest. When the option is owned, all buttons in the category are disabled.
	/// </summary>
	public Button Purchase_scope_1;
	public Button Purchase_scope_2;
	public Button Purchase_scope_3;
	public Button Purchase_scope_4;
	public Button Purchase_muzzle_1;
	public Button Purchase_muzzle_2;
	public Button Purchase_magazine_1;
	public Button Purchase_magazine_2;
	public Button Purchase_ammo_1;
	public Button Purchase_ammo_2;
	/// <summary>
	/// Timed message objects: not_Enough_Coins shows no_Coins for three seconds, already_Purchased
	/// shows purchased for three seconds, and purchase_It_first shows purchase_It for one second.
	/// </summary>
	public GameObject no_Coins;
	public GameObject purchased;
	public GameObject purchase_It;
	public GameObject left;
	public GameObject play;
	public GameObject gun_purchase;
	public GameObject right;
	/// <summary>
	/// Arrow pairs for each category. Only the open category's pair is active, and the gun arrows
	/// left and right are hidden while any category is open.
	/// </summary>
	public GameObject scopeLeft;
	public GameObject muzzleLeft;
	public GameObject magazineLeft;
	public GameObject ammoLeft;
	public GameObject scopeRight;
	public GameObject muzzleRight;
	public GameObject magazineRight;
	public GameObject ammoRight;
	public GameObject level_selection_left;
	public GameObject level_selection_right;
	/// <summary>
	/// Stat bars, filled from the gun_N_Damage, Range, Zoom and Stability floats when a gun is
	/// chosen.
	/// </summary>
	public Slider Damage;
	public Slider Range;
	public Slider Zoom;
	public Slider Stability;
	public Text Heading;
	/// <summary>
	/// Indexed by level_selection in write_text. The right arrow clamps at 21 and still redraws, so
	/// this array and MissionDescription need at least 22 entries.
	/// </summary>
	public string[] MissionStateMent;
	public Text Description;
	public string[] MissionDescription;
	public Button start_Mission;
	/// <summary>
	/// The cost charged by the next *_transaction call. Only assign_price_tag sets it, and Start
	/// resets it to 0, so a purchase made before any price is assigned costs nothing.
	/// </summary>
	public int price;
	public Text coins;
	public Text mission_number;
	public AudioSource aud;
	public GameObject sound_on;
	public GameObject sound_off;
	/// <summary>
	/// Scope carousel position, 0–3. Both guns share it, and leaving the scope view does not reset
	/// it, so switching guns keeps the same index.
	/// </summary>
	int panel;
	/// <summary>
	/// Level carousel position. Start sets it one past level_complete1, and Wait2 steps it left
	/// once, so the carousel opens on the highest completed level. For example, level_complete1 = 4
	/// gives 5, then 4; with no saved progress it gives 1, then 0.
	/// </summary>
	int level_panel;
	int stringIndex;
	int CharterIndex;
	// Use this for initialization
	void Start ()
	{
		gun_purchase.SetActive (false);
		// A missing "coins" key reads as 0. Update rewrites this text every frame.
		coins.text = "COINS :: " + PlayerPrefs.GetInt ("coins").ToString ();
		stringIndex = 0;
		CharterIndex = 0;
		// level_selection is reset to 0 before write_text reads it, so the mission texts start at
		// the first mission on every load of this scene.
		PlayerPrefs.SetInt ("level_selection", 0);
		PlayerPrefs.SetInt ("ammo", 1);
		unlocking ();
		write_text();
		// Hides scope models 1–3 of gun 1, leaving model 0 as the scene set it, to match panel = 0
		// below.
		gun_single_shot_scope [1].SetActive (false);
		gun_single_shot_scope [2].SetActive (false);
		gun_single_shot_scope [3].SetActive (false);
		left.SetActive (true);
		right.SetActive (true);
		scopeLeft.SetActive (false);
		scopeRight.SetActive (false);
		muzzleLeft.SetActive (false);
		muzzleRight.SetActive (false);
		magazineLeft.SetActive (false);
		magazineRight.SetActive (false);
		ammoLeft.SetActive (false);
		ammoRight.SetActive (false);
		level_panel=PlayerPrefs.GetInt ("level_complete1")+1;
		panel = 0;
		price = 0;
		purchased.SetActive (false);
		no_Coins.SetActive (false);
		gun [0].SetActive (true);
		Purchase_bar_scope.SetActive (false);
		Purchase_bar_muzzle.SetActive (false);
		Purchase_bar_magazine.SetActive (false);
		Purchase_bar_ammo.SetActive (false);
		// The mode and car defaults are written on every Start; car() can change "car" later.
		PlayerPrefs.SetString ("mode", "free");
		// Sets the global listener volume, independent of the aud mute toggle.
		AudioListener.volume=1;
		PlayerPrefs.SetInt ("car", 1);
		level_select.SetActive (false);
		gun_name [1].enabled = false;
		loading.SetActive (false);
		quit.SetActive (false);
		// Per-gun stats are rewritten with fixed values on every Start. Any zoom value stored by
		// the scope carousel therefore lasts only until this scene loads again.
		PlayerPrefs.SetFloat ("gun_1_Damage", 0.5f);
		PlayerPrefs.SetFloat ("gun_1_Range", 0.6f);
		PlayerPrefs.SetFloat ("gun_1_Zoom", 0.5f);
		PlayerPrefs.SetFloat ("gun_1_Stability", 0.4f);
		PlayerPrefs.SetFloat ("gun_2_Damage", 0.4f);
		PlayerPrefs.SetFloat ("gun_2_Range", 0.5f);
		PlayerPrefs.SetFloat ("gun_2_Zoom", 0.2f);
		PlayerPrefs.SetFloat ("gun_2_Stability", 0.3f);
		// A static flag on pause_game. It is cleared before the jump so the direct switch to level
		// selection happens only once per setting.
		if (pause_game.level_panel == true) {
			pause_game.level_panel = false;
			level_selection ();
		}
	}


	/// <summary>
	/// Hides the level and gun panels, shows loading, and starts Wait, which hides loading after
	/// two seconds. Start_game is activated right away, while loading is still active.
	/// </summary>
	public void Start_games ()
	{
		coins_sprite.SetActive (true);
		level_select.SetActive (false);
		gun_select.SetActive (false);
		loading.SetActive (true);
		coins.enabled = false;
		// Coroutines here are started by name. Renaming a coroutine method does not break
		// compilation, but StartCoroutine will then fail at runtime.
		StartCoroutine ("Wait");

		gun_select.SetActive (false);
		Start_game.SetActive (true);
	}


	/// <summary>
	/// Follows the same loading pattern as Start_games but ends on the gun panel. The coin text
	/// stays disabled until Wait re-enables it.
	/// </summary>
	public void Gun_Selection ()
	{
		coins_sprite.SetActive (true);
		Start_game.SetActive (false);
		level_select.SetActive (false);
		loading.SetActive (true);
		coins.enabled = false;
		StartCoroutine ("Wait");
		gun_select.SetActive (true);

	}

	/// <summary>
	/// Hides the level and start panels and runs the loading wait without activating any other
	/// panel.
	/// </summary>
	public void Mode_game ()
	{
		coins_sprite.SetActive (true);
		level_select.SetActive (false);
		Start_game.SetActive (false);
		loading.SetActive (true);
		coins.enabled = false;
		StartCoroutine ("Wait");
	}

	/// <summary>
	/// Uses Wait2 instead of Wait, so level_select opens only after the two-second delay and the
	/// carousel is then stepped once to the left.
	/// </summary>
	public void level_selection ()
	{
		coins_sprite.SetActive (true);
		Start_game.SetActive (false);
		gun_select.SetActive (false);
		loading.SetActive (true);
		coins.enabled = false;
		StartCoroutine ("Wait2");
	}

	// Update is called once per frame
	void Update ()
	{
		// Re-reads the balance every frame, so deductions made by the transactions appear without
		// an explicit refresh.
		coins.text = "COINS :: " + PlayerPrefs.GetInt ("coins").ToString ();

	}

	IEnumerator Wait ()
	{
		// coins_sprite stays hidden for the whole delay and returns with the coin text afterwards.
		coins_sprite.SetActive (false);
		yield return new WaitForSeconds (2);
		loading.SetActive (false);
		coins.enabled = true;
		coins_sprite.SetActive (true);
	}

	IEnumerator Wait1 ()
	{
		yield return new WaitForSeconds (3);
		// Loads the game scene by name three seconds after the start, which keeps the loading
		// object visible meanwhile.
		Application.LoadLevel("main_scene");


	}
	/// <summary>
	/// After the delay, activates level_select and calls level_select_left. That call decrements
	/// level_panel, writes level_selection and, for panels 0–21, the mission texts, then sets the
	/// start button's state. Unlike Wait, it leaves coins_sprite hidden.
	/// </summary>
	IEnumerator Wait2 ()
	{
		coins_sprite.SetActive (false);
		yield return new WaitForSeconds (2);
		loading.SetActive (false);
		coins.enabled = true;

		coins_sprite.SetActive (false);
		level_select.SetActive (true);


		level_select_left ();

	}




	IEnumerator Wait3 ()
	{
		// WaitForSeconds(0) still suspends the coroutine, so the swap back to Start_game happens
		// on a later frame rather than inside the button callback.
		yield return new WaitForSeconds (0);
		loading.SetActive (false);
		gun_select.SetActive(false);
		coins.enabled = true;

		Start_game.SetActive (true);


	}

	/// <summary>
	/// Stores the chosen car number in "car", which Start resets to 1, then hides the level and
	/// start panels and runs the loading wait.
	/// </summary>
	public void car (int car_number)
	{
		level_select.SetActive (false);
		Start_game.SetActive (false);
		PlayerPrefs.SetInt ("car", car_number);
		StartCoroutine ("Wait");

	}
		
	public void set_level_name(string name){
		PlayerPrefs.SetString ("level_name", name);
	}
	/// <summary>
	/// write_text and gameplay both copy level_selection into level_num, so a value set here lasts
	/// only until one of them runs.
	/// </summary>
	public void set_level_number(int level_number){
		PlayerPrefs.SetInt ("level_num", level_number);
	}

	/// <summary>
	/// Copies the zero-based level_selection into level_num, so the second mission is stored as 1.
	/// Wait1 then loads main_scene three seconds later.
	/// </summary>
	public void gameplay ()
	{
		level_select.SetActive (false);
		PlayerPrefs.SetInt ("level_num",PlayerPrefs.GetInt("level_selection"));
		loading.SetActive (true);
		StartCoroutine ("Wait1");
	}

	public void quit_panel ()
	{
		// Shows only the quit panel; gun_select keeps whatever state it had.
		Start_game.SetActive (false);
		level_select.SetActive (false);
		loading.SetActive (false);
		quit.SetActive (true);
	}

	public void quit_yes ()
	{
	}

	/// <summary>
	/// Closes the quit panel and returns through Start_games, which runs the two-second loading
	/// wait again.
	/// </summary>
	public void quit_no ()
	{
		level_select.SetActive (false);
		loading.SetActive (false);
		quit.SetActive (false);
		Start_games ();
	}

	public void Rate ()
	{
		// Opens the app's store page in the platform's URL handler.
		Application.OpenURL ("https://store.example/apps/details?id=com.example.game");
	}

	public void more ()
	{
		// Opens the developer's store listing in the platform's URL handler.
		Application.OpenURL ("https://store.example/apps/developer?id=ExampleStudio");
	}

	public void back_from_level_selection ()
	{
		// Only hides level_select and plays the loading wait; no other panel is activated here.
		level_select.SetActive (false);
		StartCoroutine ("Wait");
	}

	public void back_from_gun_selection ()
	{
		// Hides both panels and lets Wait3 restore Start_game on a later frame.
		gun_select.SetActive (false);
		level_select.SetActive (false);

		StartCoroutine("Wait3");
	}

	/// <summary>
	/// The transaction methods read price but never set it, so this must run before them to charge
	/// the right amount. For example, price1 = 200 followed by a purchase with 500 coins leaves
	/// 300.
	/// </summary>
	public void assign_price_tag (int price1)
	{
		price = price1;
	}

	/// <summary>
	/// Gun 1 has no unlock check. This always stores "gun" as 1, hides the buy panel and loads gun
	/// 1's stats into the sliders.
	/// </summary>
	public void gunSingleShot (){
		gun_purchase.SetActive (false);
		play.SetActive (true);
		PlayerPrefs.SetInt ("gun",1);
		gun [0].SetActive (true);
		gun [1].SetActive (false);
		gun_name [0].enabled = true;
		gun_name [1].enabled = false;
		Damage.value = PlayerPrefs.GetFloat ("gun_1_Damage");
		Range.value = PlayerPrefs.GetFloat ("gun_1_Range");
		Zoom.value = PlayerPrefs.GetFloat ("gun_1_Zoom");
		Stability.value = PlayerPrefs.GetFloat ("gun_1_Stability");
	}

	/// <summary>
	/// Shows gun 2 and its stats whether or not it is owned. Only when unlock_gun_semi is 1 does it
	/// store "gun" as 2 and show play. Otherwise "gun" keeps its earlier value and the buy panel
	/// replaces play, so the attachment shop still acts on the previous gun.
	/// </summary>
	public void gunSemiShot (){
		if (PlayerPrefs.GetInt ("unlock_gun_semi") == 1) {
			PlayerPrefs.SetInt ("gun", 2);
			play.SetActive (true);
			gun_purchase.SetActive (false);
		} else {
			play.SetActive (false);
			gun_purchase.SetActive (true);
		}
		gun [0].SetActive (false);
		gun [1].SetActive (true);
		gun_name [0].enabled = false;
		gun_name [1].enabled = true;
		Damage.value = PlayerPrefs.GetFloat ("gun_2_Damage");
		Range.value = PlayerPrefs.GetFloat ("gun_2_Range");
		Zoom.value = PlayerPrefs.GetFloat ("gun_2_Zoom");
		Stability.value = PlayerPrefs.GetFloat ("gun_2_Stability");
	}

	/// <summary>
	/// Opens the scope category: shows only the scope arrows and purchase bar, hides the gun arrows
	/// and name, and switches from main_cam to scope_cam. The model and buy buttons for the current
	/// panel are refreshed only by the first scope_right or scope_left.
	/// </summary>
	public void Scope ()
	{
		muzzleLeft.SetActive (false);
		muzzleRight.SetActive (false);
		magazineLeft.SetActive (false);
		magazineRight.SetActive (false);
		ammoLeft.SetActive (false);
		ammoRight.SetActive (false);
		scopeLeft.SetActive (true);
		scopeRight.SetActive (true);
		gun_name [PlayerPrefs.GetInt ("gun") - 1].enabled = false;
		left.SetActive (false);
		right.SetActive (false);
		Purchase_bar_scope.SetActive (true);
		Purchase_bar_muzzle.SetActive (false);
		Purchase_bar_magazine.SetActive (false);
		Purchase_bar_ammo.SetActive (false);
		scope_cam.SetActive (true);
		main_cam.enabled = false;
	}

	/// <summary>
	/// Applies the same layout and camera switch as Scope, for the muzzle category.
	/// </summary>
	public void muzzle ()
	{
		scopeLeft.SetActive (false);
		scopeRight.SetActive (false);

		magazineLeft.SetActive (false);
		magazineRight.SetActive (false);
		ammoLeft.SetActive (false);
		ammoRight.SetActive (false);
		muzzleLeft.SetActive (true);
		muzzleRight.SetActive (true);
		gun_name [PlayerPrefs.GetInt ("gun") - 1].enabled = false;
		left.SetActive (false);
		right.SetActive (false);
		Purchase_bar_scope.SetActive (false);
		Purchase_bar_muzzle.SetActive (true);
		Purchase_bar_magazine.SetActive (false);
		Purchase_bar_ammo.SetActive (false);
		scope_cam.SetActive (true);
		main_cam.enabled = false;
	}

	/// <summary>
	/// Applies the same layout switch for the ammo category and enables scope_cam; main_cam is not
	/// touched here.
	/// </summary>
	public void ammo ()
	{
		scopeLeft.SetActive (false);
		scopeRight.SetActive (false);
		muzzleLeft.SetActive (false);
		muzzleRight.SetActive (false);
		magazineLeft.SetActive (false);
		magazineRight.SetActive (false);
		ammoLeft.SetActive (true);
		ammoRight.SetActive (true);
		gun_name [PlayerPrefs.GetInt ("gun") - 1].enabled = false;
		left.SetActive (false);
		right.SetActive (false);
		Purchase_bar_scope.SetActive (false);
		Purchase_bar_muzzle.SetActive (false);
		Purchase_bar_magazine.SetActive (false);
		Purchase_bar_ammo.SetActive (true);
		scope_cam.SetActive (true);
	}

	/// <summary>
	/// Applies the same layout switch for the magazine category and enables scope_cam; main_cam is
	/// not touched here.
	/// </summary>
	public void magazie ()
	{
		scopeLeft.SetActive (false);
		scopeRight.SetActive (false);
		muzzleLeft.SetActive (false);
		muzzleRight.SetActive (false);
		ammoLeft.SetActive (false);
		ammoRight.SetActive (false);
		magazineLeft.SetActive (true);
		magazineRight.SetActive (true);
		gun_name [PlayerPrefs.GetInt ("gun") - 1].enabled = false;
		left.SetActive (false);
		right.SetActive (false);
		Purchase_bar_scope.SetActive (false);
		Purchase_bar_muzzle.SetActive (false);
		Purchase_bar_magazine.SetActive (true);
		Purchase_bar_ammo.SetActive (false);
		scope_cam.SetActive (true);
	}

	/// <summary>
	/// Undoes any category view: hides every attachment arrow and purchase bar, restores the gun
	/// arrows and the name for the current "gun", and switches back to main_cam. panel keeps its
	/// value.
	/// </summary>
	public void back_To_Gun ()
	{
		scopeLeft.SetActive (false);
		scopeRight.SetActive (false);

		muzzleLeft.SetActive (false);
		muzzleRight.SetActive (false);
		magazineLeft.SetActive (false);
		magazineRight.SetActive (false);
		ammoLeft.SetActive (false);
		ammoRight.SetActive (false);
		gun_name [PlayerPrefs.GetInt ("gun") - 1].enabled = true;
		left.SetActive (true);
		right.SetActive (true);
		Purchase_bar_scope.SetActive (false);
		Purchase_bar_muzzle.SetActive (false);
		Purchase_bar_magazine.SetActive (false);
		Purchase_bar_ammo.SetActive (false);
		scope_cam.SetActive (false);
		main_cam.enabled = true;
	}

	/// <summary>
	/// Increments panel first. From 3 it reaches 4, is clamped back to 3, and nothing is redrawn;
	/// panel 0 cannot occur here. For panels 1–3 the matching model is shown for the current gun.
	/// An owned scope is recorded as gun_N_scope = panel + 1, its zoom is stored and all buy
	/// buttons are disabled. An unowned scope enables only its own buy button and flashes the
	/// purchase-first note. For example, gun 1 at panel 0 with gun_1_Scope_2 unset moves to panel
	/// 1, shows model 1 and enables Purchase_scope_2.
	/// </summary>
	public void scope_right ()
	{
		panel++;
		if (panel > 3)
			panel = 3;
		else if (panel == 1) {
			// A "gun" value other than 1 or 2 skips the redraw, but panel has already moved.
			if (PlayerPrefs.GetInt ("gun") == 1) {
				gun_single_shot_scope [0].SetActive (false);
				gun_single_shot_scope [1].SetActive (true);
				gun_single_shot_scope [2].SetActive (false);
				gun_single_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_1_Scope_2") == "true") {
					PlayerPrefs.SetInt ("gun_1_scope", 2);
					// Zoom is written only to PlayerPrefs; the Zoom slider keeps the value loaded
					// when the gun was chosen.
					PlayerPrefs.SetFloat ("gun_1_Zoom", 0.6f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_1_Scope_2") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = true;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}

			} else if (PlayerPrefs.GetInt ("gun") == 2) {
				gun_semi_shot_scope [0].SetActive (false);
				gun_semi_shot_scope [1].SetActive (true);
				gun_semi_shot_scope [2].SetActive (false);
				gun_semi_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_2_Scope_2") == "true") {
					PlayerPrefs.SetInt ("gun_2_scope", 2);
					PlayerPrefs.SetFloat ("gun_2_Zoom", 0.4f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_2_Scope_2") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = true;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}
			}

		} else if (panel == 2) {
			if (PlayerPrefs.GetInt ("gun") == 1) {
				gun_single_shot_scope [0].SetActive (false);
				gun_single_shot_scope [1].SetActive (false);
				gun_single_shot_scope [2].SetActive (true);
				gun_single_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_1_Scope_3") == "true") {
					PlayerPrefs.SetInt ("gun_1_scope", 3);
					PlayerPrefs.SetFloat ("gun_1_Zoom", 0.4f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_1_Scope_3") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = true;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}

			} else if (PlayerPrefs.GetInt ("gun") == 2) {
				gun_semi_shot_scope [0].SetActive (false);
				gun_semi_shot_scope [1].SetActive (false);
				gun_semi_shot_scope [2].SetActive (true);
				gun_semi_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_2_Scope_3") == "true") {
					PlayerPrefs.SetInt ("gun_2_scope", 3);
					PlayerPrefs.SetFloat ("gun_2_Zoom", 0.2f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_2_Scope_3") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = true;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}
			}


		} else if (panel == 3) {
			if (PlayerPrefs.GetInt ("gun") == 1) {
				gun_single_shot_scope [0].SetActive (false);
				gun_single_shot_scope [1].SetActive (false);
				gun_single_shot_scope [2].SetActive (false);
				gun_single_shot_scope [3].SetActive (true);

				if (PlayerPrefs.GetString ("gun_1_Scope_4") == "true") {
					PlayerPrefs.SetInt ("gun_1_scope", 4);
					PlayerPrefs.SetFloat ("gun_1_Zoom", 0.8f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_1_Scope_4") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = true;
					StartCoroutine ("purchase_It_first");
				}

			} else if (PlayerPrefs.GetInt ("gun") == 2) {
				gun_semi_shot_scope [0].SetActive (false);
				gun_semi_shot_scope [1].SetActive (false);
				gun_semi_shot_scope [2].SetActive (false);
				gun_semi_shot_scope [3].SetActive (true);

				if (PlayerPrefs.GetString ("gun_2_Scope_4") == "true") {
					PlayerPrefs.SetInt ("gun_2_scope", 4);
					PlayerPrefs.SetFloat ("gun_2_Zoom", 0.6f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_2_Scope_4") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = true;
					StartCoroutine ("purchase_It_first");
				}
			}
		}
	}
		
	/// <summary>
	/// Mirrors scope_right. After the decrement, a value below 0 is clamped to 0 with no redraw,
	/// and panels 2, 1 and 0 redraw as there. Panel 3 cannot occur because panel never exceeds 3
	/// before the decrement.
	/// </summary>
	public void scope_left ()
	{
		panel--;

		if (panel < 0)
			panel = 0;
		else if (panel == 2) {
			
			if (PlayerPrefs.GetInt ("gun") == 1) {
				gun_single_shot_scope [0].SetActive (false);
				gun_single_shot_scope [1].SetActive (false);
				gun_single_shot_scope [2].SetActive (true);
				gun_single_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_1_Scope_3") == "true") {
					PlayerPrefs.SetInt ("gun_1_scope", 3);
					PlayerPrefs.SetFloat ("gun_1_Zoom", 0.4f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_1_Scope_3") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = true;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}

			} else if (PlayerPrefs.GetInt ("gun") == 2) {
				gun_semi_shot_scope [0].SetActive (false);
				gun_semi_shot_scope [1].SetActive (false);
				gun_semi_shot_scope [2].SetActive (true);
				gun_semi_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_2_Scope_3") == "true") {
					PlayerPrefs.SetInt ("gun_2_scope", 3);
					PlayerPrefs.SetFloat ("gun_2_Zoom", 0.2f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_2_Scope_3") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = true;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}
			}
		
		} else if (panel == 1) {
			if (PlayerPrefs.GetInt ("gun") == 1) {
				gun_single_shot_scope [0].SetActive (false);
				gun_single_shot_scope [1].SetActive (true);
				gun_single_shot_scope [2].SetActive (false);
				gun_single_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_1_Scope_2") == "true") {
					PlayerPrefs.SetInt ("gun_1_scope", 2);
				  	PlayerPrefs.SetFloat ("gun_1_Zoom", 0.6f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_1_Scope_2") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = true;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}

			} else if (PlayerPrefs.GetInt ("gun") == 2) {
				gun_semi_shot_scope [0].SetActive (false);
				gun_semi_shot_scope [1].SetActive (true);
				gun_semi_shot_scope [2].SetActive (false);
				gun_semi_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_2_Scope_2") == "true") {
					PlayerPrefs.SetInt ("gun_2_scope", 2);
					PlayerPrefs.SetFloat ("gun_2_Zoom", 0.4f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_2_Scope_2") != "true") {
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = true;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}
			}

		} else if (panel == 0) {
			// This is the only branch that handles scope 1, so that scope is recorded only when
			// stepping left onto panel 0.
			if (PlayerPrefs.GetInt ("gun") == 1) {
				gun_single_shot_scope [0].SetActive (true);
				gun_single_shot_scope [1].SetActive (false);
				gun_single_shot_scope [2].SetActive (false);
				gun_single_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_1_Scope_1") == "true") {
					PlayerPrefs.SetInt ("gun_1_scope", 1);
					// Stored zoom by scope 1–4 is 0.4, 0.6, 0.4 and 0.8 for gun 1, and 0.3, 0.4,
					// 0.2 and 0.6 for gun 2.
					PlayerPrefs.SetFloat ("gun_1_Zoom", 0.4f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_1_Scope_1") != "true") {
					Purchase_scope_1.interactable = true;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}

			} else if (PlayerPrefs.GetInt ("gun") == 2) {
				gun_semi_shot_scope [0].SetActive (true);
				gun_semi_shot_scope [1].SetActive (false);
				gun_semi_shot_scope [2].SetActive (false);
				gun_semi_shot_scope [3].SetActive (false);

				if (PlayerPrefs.GetString ("gun_2_Scope_1") == "true") {
					PlayerPrefs.SetInt ("gun_2_scope", 1);
					PlayerPrefs.SetFloat ("gun_2_Zoom", 0.3f);
					Purchase_scope_1.interactable = false;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;

				} else if (PlayerPrefs.GetString ("gun_2_Scope_1") != "true") {
					Purchase_scope_1.interactable = true;
					Purchase_scope_2.interactable = false;
					Purchase_scope_3.interactable = false;
					Purchase_scope_4.interactable = false;
					StartCoroutine ("purchase_It_first");
				}
			}

		}
	}

	/// <summary>
	/// Buys scope 1 for the current gun. If it is already owned, already_Purchased runs. If the
	/// balance covers price, price is deducted and the flag is set to "true". Otherwise
	/// not_Enough_Coins runs. The purchase does not record the scope as chosen or change any
	/// button; that happens the next time the carousel lands on it.
	/// </summary>
	public void Scope_1_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Scope_1") != "true") {
				// The comparison is >=, so a balance equal to the price is enough. For example,
				// coins 150 and price 150 leave 0.
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Scope_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Scope_1") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Scope_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} 
	}

	/// <summary>
	/// Follows the Scope_1_transaction flow for the gun_N_Scope_2 flags.
	/// </summary>
	public void Scope_2_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Scope_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Scope_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Scope_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Scope_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} 
	}

	/// <summary>
	/// Follows the Scope_1_transaction flow for the gun_N_Scope_3 flags.
	/// </summary>
	public void Scope_3_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Scope_3") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Scope_3", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Scope_3") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Scope_3", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		}
	}

	/// <summary>
	/// Follows the Scope_1_transaction flow for the gun_N_Scope_4 flags.
	/// </summary>
	public void Scope_4_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Scope_4") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Scope_4", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}

		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Scope_4") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Scope_4", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		}
	}

	/// <summary>
	/// A two-option carousel with no position counter: right always shows option 2 and left option
	/// 1, so repeated presses redraw the same state. Ownership is checked and recorded as in
	/// scope_right, with no stat change.
	/// </summary>
	public void muzzle_Right ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			gun_single_shot_muzzle [0].SetActive (false);
			gun_single_shot_muzzle [1].SetActive (true);
			if (PlayerPrefs.GetString ("gun_1_Muzzle_2") == "true") {
				PlayerPrefs.SetInt ("gun_1_muzzle", 2);
				Purchase_muzzle_1.interactable = false;
				Purchase_muzzle_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_1_Muzzle_2") != "true") {
				Purchase_muzzle_1.interactable = false;
				Purchase_muzzle_2.interactable = true;
				StartCoroutine ("purchase_It_first");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			gun_semi_shot_muzzle [0].SetActive (false);
			gun_semi_shot_muzzle [1].SetActive (true);
			if (PlayerPrefs.GetString ("gun_2_Muzzle_2") == "true") {
				PlayerPrefs.SetInt ("gun_2_muzzle", 2);
				Purchase_muzzle_1.interactable = false;
				Purchase_muzzle_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_2_Muzzle_2") != "true") {
				Purchase_muzzle_1.interactable = false;
				Purchase_muzzle_2.interactable = true;
				StartCoroutine ("purchase_It_first");
			}
		}
	}

	/// <summary>
	/// Shows muzzle option 1 and records it as gun_N_muzzle = 1 only if its flag is "true";
	/// otherwise enables Purchase_muzzle_1 alone.
	/// </summary>
	public void muzzle_Left ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			gun_single_shot_muzzle [0].SetActive (true);
			gun_single_shot_muzzle [1].SetActive (false);
			if (PlayerPrefs.GetString ("gun_1_Muzzle_1") == "true") {
				PlayerPrefs.SetInt ("gun_1_muzzle", 1);
				Purchase_muzzle_1.interactable = false;
				Purchase_muzzle_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_1_Muzzle_1") != "true") {
				Purchase_muzzle_1.interactable = true;
				Purchase_muzzle_2.interactable = false;
				StartCoroutine ("purchase_It_first");
			}

		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			gun_semi_shot_muzzle [0].SetActive (true);
			gun_semi_shot_muzzle [1].SetActive (false);
			if (PlayerPrefs.GetString ("gun_2_Muzzle_1") == "true") {
				PlayerPrefs.SetInt ("gun_2_muzzle", 1);
				Purchase_muzzle_1.interactable = false;
				Purchase_muzzle_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_2_Muzzle_1") != "true") {
				Purchase_muzzle_1.interactable = true;
				Purchase_muzzle_2.interactable = false;
				StartCoroutine ("purchase_It_first");
			}
		}
	}

	/// <summary>
	/// Follows the same buy flow as the scope transactions, using the gun_N_Muzzle_1 flags and the
	/// current price.
	/// </summary>
	public void muzzle_1_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Muzzle_1") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Muzzle_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Muzzle_1") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Muzzle_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		}
	}

	/// <summary>
	/// Same buy flow, using the gun_N_Muzzle_2 flags.
	/// </summary>
	public void muzzle_2_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Muzzle_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Muzzle_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Muzzle_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Muzzle_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		}
	}

	/// <summary>
	/// Shows magazine option 2 for the current gun and records gun_N_magazine = 2 only when that
	/// option is owned.
	/// </summary>
	public void magazine_Right ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			gun_single_shot_magazine [0].SetActive (false);
			gun_single_shot_magazine [1].SetActive (true);
			if (PlayerPrefs.GetString ("gun_1_Magazine_2") == "true") {
				PlayerPrefs.SetInt ("gun_1_magazine", 2);
				Purchase_magazine_1.interactable = false;
				Purchase_magazine_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_1_Magazine_2") != "true") {
				Purchase_magazine_1.interactable = false;
				Purchase_magazine_2.interactable = true;
				StartCoroutine ("purchase_It_first");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			gun_semi_shot_magazine [0].SetActive (false);
			gun_semi_shot_magazine [1].SetActive (true);
			if (PlayerPrefs.GetString ("gun_2_Magazine_2") == "true") {
				PlayerPrefs.SetInt ("gun_2_magazine", 2);
				Purchase_magazine_1.interactable = false;
				Purchase_magazine_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_2_Magazine_2") != "true") {
				Purchase_magazine_1.interactable = false;
				Purchase_magazine_2.interactable = true;
				StartCoroutine ("purchase_It_first");
			}
		}
	}

	/// <summary>
	/// Shows magazine option 1 and records it only when owned; an unowned option enables
	/// Purchase_magazine_1 alone.
	/// </summary>
	public void magazine_Left ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			gun_single_shot_magazine [0].SetActive (true);
			gun_single_shot_magazine [1].SetActive (false);
			if (PlayerPrefs.GetString ("gun_1_Magazine_1") == "true") {
				PlayerPrefs.SetInt ("gun_1_magazine", 1);
				Purchase_magazine_1.interactable = false;
				Purchase_magazine_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_1_Magazine_1") != "true") {
				Purchase_magazine_1.interactable = true;
				Purchase_magazine_2.interactable = false;
				StartCoroutine ("purchase_It_first");
			}

		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			gun_semi_shot_magazine [0].SetActive (true);
			gun_semi_shot_magazine [1].SetActive (false);
			if (PlayerPrefs.GetString ("gun_2_Magazine_1") == "true") {
				PlayerPrefs.SetInt ("gun_2_magazine", 1);
				Purchase_magazine_1.interactable = false;
				Purchase_magazine_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_2_Magazine_1") != "true") {
				Purchase_magazine_1.interactable = true;
				Purchase_magazine_2.interactable = false;
				StartCoroutine ("purchase_It_first");
			}
		}
	}

	/// <summary>
	/// Same buy flow, using the gun_N_Magazine_1 flags.
	/// </summary>
	public void magazine_1_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Magazine_1") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Magazine_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Magazine_1") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Magazine_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} 
	}

	/// <summary>
	/// Same buy flow, using the gun_N_Magazine_2 flags.
	/// </summary>
	public void magazine_2_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Magazine_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Magazine_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Magazine_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Magazine_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		}
	}

	/// <summary>
	/// Shows ammo option 2 for the current gun and records gun_N_ammo = 2 only when owned. This
	/// per-gun key is separate from the level-driven "ammo" key set by the level carousel.
	/// </summary>
	public void ammo_Right ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			gun_single_shot_ammo [0].SetActive (false);
			gun_single_shot_ammo [1].SetActive (true);
			if (PlayerPrefs.GetString ("gun_1_Ammo_2") == "true") {
				PlayerPrefs.SetInt ("gun_1_ammo", 2);
				Purchase_ammo_1.interactable = false;
				Purchase_ammo_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_1_Ammo_2") != "true") {
				Purchase_ammo_1.interactable = false;
				Purchase_ammo_2.interactable = true;
				StartCoroutine ("purchase_It_first");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			gun_semi_shot_ammo [0].SetActive (false);
			gun_semi_shot_ammo [1].SetActive (true);
			if (PlayerPrefs.GetString ("gun_2_Ammo_2") == "true") {
				PlayerPrefs.SetInt ("gun_2_ammo", 2);
				Purchase_ammo_1.interactable = false;
				Purchase_ammo_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_2_Ammo_2") != "true") {
				Purchase_ammo_1.interactable = false;
				Purchase_ammo_2.interactable = true;
				StartCoroutine ("purchase_It_first");
			}
		}
	}

	/// <summary>
	/// Shows ammo option 1 and records it only when owned; an unowned option enables
	/// Purchase_ammo_1 alone.
	/// </summary>
	public void ammo_Left ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			gun_single_shot_ammo [0].SetActive (true);
			gun_single_shot_ammo [1].SetActive (false);
			if (PlayerPrefs.GetString ("gun_1_Ammo_1") == "true") {
				PlayerPrefs.SetInt ("gun_1_ammo", 1);
				Purchase_ammo_1.interactable = false;
				Purchase_ammo_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_1_Ammo_1") != "true") {
				Purchase_ammo_1.interactable = true;
				Purchase_ammo_2.interactable = false;
				StartCoroutine ("purchase_It_first");
			}

		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			gun_semi_shot_ammo [0].SetActive (true);
			gun_semi_shot_ammo [1].SetActive (false);
			if (PlayerPrefs.GetString ("gun_2_Ammo_1") == "true") {
				PlayerPrefs.SetInt ("gun_2_ammo", 1);
				Purchase_ammo_1.interactable = false;
				Purchase_ammo_2.interactable = false;
			} else if (PlayerPrefs.GetString ("gun_2_Ammo_1") != "true") {
				Purchase_ammo_1.interactable = true;
				Purchase_ammo_2.interactable = false;
				StartCoroutine ("purchase_It_first");
			}
		}
	}

	/// <summary>
	/// Same buy flow, using the gun_N_Ammo_1 flags.
	/// </summary>
	public void ammo_1_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Ammo_1") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Ammo_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Ammo_1") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Ammo_1", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		}
	}

	/// <summary>
	/// Same buy flow, using the gun_N_Ammo_2 flags.
	/// </summary>
	public void ammo_2_transaction ()
	{
		if (PlayerPrefs.GetInt ("gun") == 1) {
			if (PlayerPrefs.GetString ("gun_1_Ammo_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_1_Ammo_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		} else if (PlayerPrefs.GetInt ("gun") == 2) {
			if (PlayerPrefs.GetString ("gun_2_Ammo_2") != "true") {
				if (PlayerPrefs.GetInt ("coins") >= price) {
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - price);
					PlayerPrefs.SetString ("gun_2_Ammo_2", "true");
				} else {
					StartCoroutine ("not_Enough_Coins");
				}
			} else {
				StartCoroutine ("already_Purchased");
			}
		}
	}


	/// <summary>
	/// Each call runs its own timer. When presses overlap, the first timer to finish hides the
	/// shared message while a later one is still counting.
	/// </summary>
	IEnumerator not_Enough_Coins ()
	{
		no_Coins.SetActive (true);
		yield return new WaitForSeconds (3);
		no_Coins.SetActive (false);
	}

	/// <summary>
	/// Shows the purchased message for three seconds; the per-call timing is the same as in
	/// not_Enough_Coins.
	/// </summary>
	IEnumerator already_Purchased ()
	{
		purchased.SetActive (true);
		yield return new WaitForSeconds (3);
		purchased.SetActive (false);

	}

	/// <summary>
	/// Shows the shorter, one-second note each time a carousel lands on an unowned option.
	/// </summary>
	IEnumerator purchase_It_first ()
	{
		purchase_It.SetActive (true);
		yield return new WaitForSeconds (1);
		purchase_It.SetActive (false);

	}

	/// <summary>
	/// Steps the level carousel left. level_selection is written before the clamp and again after
	/// it, so pressing at 0 leaves it at 0. Panels 0–21 set "ammo" and refresh the texts. A panel
	/// above 21 is stored without a text refresh: for example, level_complete1 = 25 gives 26 at
	/// Start and 25 after Wait2's step. unlocking runs in every case.
	/// </summary>
	public void level_select_left ()
	{
		level_panel--;
		PlayerPrefs.SetInt ("level_selection", level_panel);

		if (level_panel < 0) {
			level_panel = 0;
			PlayerPrefs.SetInt ("level_selection", level_panel);
		} 
		else if (level_panel == 21) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text ();
		} else if (level_panel == 20) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text ();
		} else if (level_panel == 19) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 18) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 17) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 16) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 15) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 14) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 13) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 12) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 11) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 10) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 9) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 8) {
			// Levels 5 and 8 are the only ones given ammo 3; every other level in the table gets
			// 1.
			PlayerPrefs.SetInt ("ammo", 3);
			write_text();
		} else if (level_panel == 7) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 6) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 5) {
			PlayerPrefs.SetInt ("ammo", 3);
			write_text();
		} else if (level_panel == 4) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 3) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 2) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 1) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 0) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}
		unlocking ();
	}

	/// <summary>
	/// Steps right with an upper clamp of 21; when clamped, nothing is redrawn. The "ammo" table
	/// matches level_select_left. Panels past the player's progress can be shown, and unlocking
	/// then disables the start button.
	/// </summary>
	public void level_select_right ()
	{
		level_panel++;
		PlayerPrefs.SetInt ("level_selection", level_panel);


		if (level_panel > 21) {
			level_panel = 21;
			PlayerPrefs.SetInt ("level_selection", level_panel);
		}
		else if(level_panel == 0) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text ();
		} else if (level_panel == 1) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text ();
		} else if (level_panel == 2) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text ();
		} else if (level_panel == 3) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text ();
		} else if (level_panel == 4) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 5) {
			PlayerPrefs.SetInt ("ammo", 3);
			write_text();
		} else if (level_panel == 6) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 7) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 8) {
			PlayerPrefs.SetInt ("ammo", 3);
			write_text();
		} else if (level_panel == 9) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 10) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 11) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 12) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 13) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 14) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		} else if (level_panel == 15) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}else if (level_panel == 16) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}else if (level_panel == 17) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}else if (level_panel == 18) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}else if (level_panel == 19) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}else if (level_panel == 20) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}else if (level_panel == 21) {
			PlayerPrefs.SetInt ("ammo", 1);
			write_text();
		}
		unlocking ();

	}


	/// <summary>
	/// Fills the heading and description from level_selection and copies that value into level_num.
	/// The displayed mission number is one-based, so level_selection 0 shows "1".
	/// </summary>
	public void write_text(){
		Heading.text = MissionStateMent[PlayerPrefs.GetInt("level_selection")];
		PlayerPrefs.SetInt ("level_num",PlayerPrefs.GetInt("level_selection"));
		mission_number.text =(PlayerPrefs.GetInt("level_num")+1).ToString();
		Description.text = MissionDescription [PlayerPrefs.GetInt ("level_selection")];
	}

	/// <summary>
	/// Level 0 is always playable; any other panel is playable only when level_panel &lt;=
	/// level_complete1. For example, level_complete1 = 3 enables panels 0–3 and disables 4 and up.
	/// </summary>
	public void unlocking ()
	{
		if (level_panel == 0) {
			
			start_Mission.interactable = true;
		}else if (level_panel <= PlayerPrefs.GetInt ("level_complete1")) {
			
			start_Mission.interactable = true;
		} else {
			
			start_Mission.interactable = false;
		} 
	}

	/// <summary>
	/// Mutes only the aud source and swaps the icons. The global listener volume set in Start stays
	/// at 1, so other audio sources keep playing.
	/// </summary>
	public void audio_mute(){
		aud.mute=true;
		sound_off.SetActive (true);
		sound_on.SetActive (false);
	}

	/// <summary>
	/// Unmutes aud and swaps the icons back; the global listener volume is not changed.
	/// </summary>
	public void audio_unmute(){
		aud.mute=false;
		sound_off.SetActive (false);
		sound_on.SetActive (true);
	}
}
