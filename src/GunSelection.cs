using UnityEngine;

/// <summary>
/// Gun selection screen of the main menu. It shows one model of Guns at a time; active_gun_val is the
/// index on show and the same index the "gun" pref holds for gameplay. Gun 0 is free; gun n from 1 on is
/// owned once its "Gun(n+1)" pref is 1, as _ads_manager.InappSuccessArgs saves it. A locked gun shows
/// buy_btn (MainMenu.guns_GetCoinsPlus: coin shop for gun 1, that gun's purchase for 2 to 6) in place
/// of select_btn.
/// </summary>
public class GunSelection : MonoBehaviour
{
	public static GunSelection instance;

	public GameObject[] Guns;

	public int active_gun_val;

	public GameObject select_btn;

	public GameObject buy_btn;

	private void Awake()
	{
		instance = this;
		// Opens on the gun last chosen.
		active_gun_val = PlayerPrefs.GetInt("gun");
	}

	private void Start()
	{
		start_changed();
	}

	/// <summary>
	/// Shows only the gun at active_gun_val, and the select or buy button for it.
	/// </summary>
	public void start_changed()
	{
		for (int i = 0; i < Guns.Length; i++)
		{
			Guns[i].SetActive(i == active_gun_val);
		}
		bool owned = gun_owned(active_gun_val);
		select_btn.SetActive(owned);
		buy_btn.SetActive(!owned);
	}

	public void next_gun()
	{
		if (active_gun_val < Guns.Length - 1)
		{
			active_gun_val++;
			start_changed();
		}
	}

	public void previous_gun()
	{
		if (active_gun_val > 0)
		{
			active_gun_val--;
			start_changed();
		}
	}

	/// <summary>
	/// Chooses the gun on show for gameplay and moves on to level selection; MainMenu.Back returns
	/// here. A locked gun cannot be chosen.
	/// </summary>
	public void select_gun()
	{
		if (!gun_owned(active_gun_val))
		{
			return;
		}
		PlayerPrefs.SetInt("gun", active_gun_val);
		MainMenu.instance.GunSelection.SetActive(false);
		MainMenu.instance.LevelSelection.SetActive(true);
		MainMenu.instance.BackString = "LevelSelection";
	}

	private bool gun_owned(int val)
	{
		return val == 0 || PlayerPrefs.GetInt("Gun" + (val + 1)) == 1;
	}
}
