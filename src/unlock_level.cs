/*
 * Builds a level-select screen from the saved "level_complete" index, first lowering a stored 22
 * to 21. Start hides all four parallel button arrays, then shows locked states above the index,
 * cleared states below it and the current button at it. The setters store the chosen level's name
 * and number in PlayerPrefs.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; public class unlock_level : MonoBehaviour { public GameObject[] lock_btn; public GameObject[] current_btn; public GameObject[] cleared_btn; public GameObject[] locked_btn; void Start () { if (PlayerPrefs.GetInt ("level_complete") == 22) { PlayerPrefs.SetInt ("level_complete", 21); }
// The arrays are indexed together, so each needs at least lock_btn.Length entries.
for (int i = 0; i < lock_btn.Length; i++) { lock_btn [i].SetActive (false); current_btn [i].SetActive (false); cleared_btn [i].SetActive (false); locked_btn [i].SetActive (false); }
// show_current runs last so the current level's button overrides the other states.
show_locked (); unlock (); show_current (); }
void Update () { } void show_current () { lock_btn[PlayerPrefs.GetInt ("level_complete")].SetActive (false); current_btn[PlayerPrefs.GetInt ("level_complete")].SetActive (true); cleared_btn[PlayerPrefs.GetInt ("level_complete")].SetActive (false); }
/// <summary>
/// With index 3 and ten buttons, entries 4 to 9 show locked and entries 0 to 2 show cleared.
/// </summary>
void show_locked() { for (int i = (PlayerPrefs.GetInt ("level_complete")+1); i < lock_btn.Length; i++) { lock_btn [i].SetActive (true); cleared_btn [i].SetActive (false); locked_btn [i].SetActive (true); } }
void unlock () { for (int i = 0; i < PlayerPrefs.GetInt ("level_complete"); i++) { lock_btn [i].SetActive (false); locked_btn [i].SetActive (false); cleared_btn [i].SetActive (true); } }
public void set_level_name(string name) {
		
	PlayerPrefs.SetString ("level_name", name);
		
} public void set_level_number(int level_number) {
		
	PlayerPrefs.SetInt ("level_num", level_number);
		
} }
