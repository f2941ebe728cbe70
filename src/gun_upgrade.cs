/*
 * Drives a gun customisation screen whose state lives mostly in PlayerPrefs: "gun" holds the
 * selected gun index, "coins" the balance, and keys suffixed with a gun index hold each gun's
 * price, purchase flag and chosen part per category. Left_gun and Right_gun step that index, swap
 * which guns entry is active, rebuild the scope, muzzle, magazine and ammo arrays from the active
 * gun's children, and refresh the stat bars and buy button. The category being edited comes from
 * static flags on follow_camera. Update loads the part index and count for that category once, and
 * Left_Parts and Right_Parts then cycle the visible part within it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gun_upgrade : MonoBehaviour
{
    public GameObject[] guns;
    /// <summary>
    /// The gun currently shown, found by the "gun_in" tag after each gun switch; the part arrays
    /// are read from its children.
    /// </summary>
    GameObject active_gun;

    public Transform[] scope;
    public Transform[] muzzle;
    public Transform[] magazine;
    public Transform[] ammo;

    public GameObject spawn_point;

    public GameObject left_btn;
    public GameObject right_btn;
    public GameObject back_btn;

    public GameObject buy_btn;
    public GameObject parts_buy_btn;

    /// <summary>
    /// IDi mirrors the "gun" preference and drives the title in Update. IDii is the index of the
    /// part shown in the current category, and parts is that category's child count.
    /// </summary>
    public int IDi;
    int IDii;
    int parts;
    public follow_camera foc;

    /// <summary>
    /// Static, so it persists across scene loads. Start and every rebuild of the part arrays clear
    /// it so Update reloads the part index and count.
    /// </summary>
    public static bool part_loaded;

    /// <summary>
    /// Stat bars: each needs a Slider and a Text at child index 4, which All_Upgrade_bars writes.
    /// </summary>
    public GameObject Damage, Range, Zoom, Stability;

    public Text Name;

    // Start is called before the first frame update
    void Start()
    {
        // Order matters here. The chosen gun is activated before the "gun_in" lookup because
        // FindGameObjectWithTag skips inactive objects, and the part arrays are built only once
        // active_gun is set.
        IDi = PlayerPrefs.GetInt("gun");
        part_loaded = false;
        // Gun 0 is marked bought on every start, so the first gun opens unlocked.
        PlayerPrefs.SetInt("gun_purchase_" + 0.ToString(), 1);

        GameObject.FindGameObjectWithTag("coins_text").GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
        All_Upgrade_bars();

        guns[PlayerPrefs.GetInt("gun")].SetActive(true);

        active_gun = GameObject.FindGameObjectWithTag("gun_in");

        // Prices are rewritten on every start, and Buy_Gun and the buy button text read them back
        // by gun index.
        PlayerPrefs.SetInt("Gun_money_0", 1000);
        PlayerPrefs.SetInt("Gun_money_1", 2000);
        PlayerPrefs.SetInt("Gun_money_2", 10000);
        PlayerPrefs.SetInt("Gun_money_3", 20000);

        Get_gun_refrences();

        // Sizes the part index to the category already chosen. Because part_loaded was just
        // cleared, Update replaces IDii with the stored part on its first frame.
        if (follow_camera.scope_bool)
        {
            IDii = scope.Length;
            parts = scope.Length;
        }
        else if (follow_camera.muzzle_bool)
        {
            IDii = muzzle.Length;
            parts = muzzle.Length;
        }
        else if (follow_camera.magazine_bool)
        {
            IDii = magazine.Length;
            parts = magazine.Length;
        }
        else if (follow_camera.ammo_bool)
        {
            IDii = ammo.Length;
            parts = ammo.Length;
        }

        // A flag from pause_game makes the screen run Left_gun once. That steps one gun back when
        // the index is above 0 and, in every case, refreshes the upgrade and buy buttons for the
        // gun shown.
        if (pause_game.gun_up)
        {
            pause_game.gun_up = false;
            Left_gun();
        }
    }

    public void check_Gun_purchase()
    {
        // Every pass checks the current gun, so the buttons and the price shown both follow it.
        for (int i = 0; i < guns.Length; i++)
        {
            // Purchase flag 0 disables the button tagged "upgrade" and shows buy_btn priced from
            // "Gun_money_N". Flag 1 enables that button and hides buy_btn, and any other value
            // changes nothing.
            if (PlayerPrefs.GetInt("gun_purchase_" + PlayerPrefs.GetInt("gun").ToString()) == 0)
            {
                GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>().interactable = false;
                buy_btn.SetActive(true);
                buy_btn.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("Gun_money_" + PlayerPrefs.GetInt("gun").ToString());
            }
            else if (PlayerPrefs.GetInt("gun_purchase_" + PlayerPrefs.GetInt("gun").ToString()) == 1)
            {
                GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>().interactable = true;
                buy_btn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the gun arrows and back button together; Left_Right_btns_off hides the same three.
    /// </summary>
    public void Left_Right_btns_on()
    {
        left_btn.SetActive(true);
        right_btn.SetActive(true);
        back_btn.SetActive(true);
    }

    public void Left_Right_btns_off()
    {
        left_btn.SetActive(false);
        right_btn.SetActive(false);
        back_btn.SetActive(false);
    }
    public void Get_gun_refrences()
    {

        // Each category is rebuilt the same way: the array is resized to the child count of the
        // matching child of active_gun, every child is hidden, then the child at this gun's stored
        // purchase index is shown. A missing key reads as 0, so the first child shows by default,
        // and a stored index must stay below the child count.
        if (guns != null)
        {
            scope = new Transform[active_gun.transform.Find("scope").childCount];

            for (int i = 0; i < active_gun.transform.Find("scope").childCount; i++)
            {
                scope[i] = active_gun.transform.Find("scope").GetChild(i);
                scope[i].gameObject.SetActive(false);
                // Records each scope's own index under the gun and child numbers joined without a
                // separator, so gun 1 child 2 writes "gun_scope_12" = 2.
                PlayerPrefs.SetInt("gun_scope_" + PlayerPrefs.GetInt("gun").ToString() + i.ToString(), i);
            }
            scope[PlayerPrefs.GetInt("gun_scope_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);

            muzzle = new Transform[active_gun.transform.Find("muzzle").childCount];
            for (int i = 0; i < active_gun.transform.Find("muzzle").childCount; i++)
            {
                muzzle[i] = active_gun.transform.Find("muzzle").GetChild(i);
                muzzle[i].gameObject.SetActive(false);
            }
            muzzle[PlayerPrefs.GetInt("gun_muzzle_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);

            magazine = new Transform[active_gun.transform.Find("magazine").childCount];
            for (int i = 0; i < active_gun.transform.Find("magazine").childCount; i++)
            {
                magazine[i] = active_gun.transform.Find("magazine").GetChild(i);
                magazine[i].gameObject.SetActive(false);
            }
            magazine[PlayerPrefs.GetInt("gun_magazine_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);

            ammo = new Transform[active_gun.transform.Find("ammo").childCount];
            for (int i = 0; i < active_gun.transform.Find("ammo").childCount; i++)
            {
                ammo[i] = active_gun.transform.Find("ammo").GetChild(i);
                ammo[i].gameObject.SetActive(false);
            }
            ammo[PlayerPrefs.GetInt("gun_ammo_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);
            part_loaded = false;
        }
    }

    public void Left_gun()
    {
        // IDi is reloaded from the preference so the step starts from the saved gun.
        IDi = PlayerPrefs.GetInt("gun");

        // At gun 0 nothing switches, but the purchase check below still runs, so the left button
        // and Escape then only refresh the buttons.
        if (IDi > 0)
        {
            IDi--;
            guns[PlayerPrefs.GetInt("gun")].SetActive(false);
            PlayerPrefs.SetInt("gun", IDi);
            guns[PlayerPrefs.GetInt("gun")].SetActive(true);

            // The new gun must be active before this lookup. Its part arrays and stat bars are
            // then rebuilt to match it.
            active_gun = GameObject.FindGameObjectWithTag("gun_in");

            Get_gun_refrences();
            All_Upgrade_bars();
        }

        // Uses IDi, which now equals the "gun" preference whether or not the index moved.
        if (PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString()) == 0)
        {
            GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>().interactable = false;
            buy_btn.SetActive(true);
            buy_btn.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("Gun_money_" + PlayerPrefs.GetInt("gun").ToString());
        }
        else if (PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString()) == 1)
        {
            GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>().interactable = true;
            buy_btn.SetActive(false);
        }
    }

    public void Left_Parts()
    {
        // IDii stops at 0. Each step hides every part of the current category and shows only the
        // one at the new index: with three scopes and IDii 2, it hides scope[0..2] and shows
        // scope[1]. No preference is written here.
        if (IDii > 0)
        {
            IDii--;

            // parts must be the length of the current category's array; Start and Update set it
            // from the same flag that picks the array used here.
            for (int i = 0; i < parts; i++)
            {
                if (follow_camera.scope_bool)
                {
                    scope[i].gameObject.SetActive(false);
                }
                else if (follow_camera.muzzle_bool)
                {
                    muzzle[i].gameObject.SetActive(false);
                }
                else if (follow_camera.magazine_bool)
                {
                    magazine[i].gameObject.SetActive(false);
                }
                else if (follow_camera.ammo_bool)
                {
                    ammo[i].gameObject.SetActive(false);
                }
            }
            if (follow_camera.scope_bool)
            {
                scope[IDii].gameObject.SetActive(true);

            }
            else if (follow_camera.muzzle_bool)
            {
                muzzle[IDii].gameObject.SetActive(true);
            }
            else if (follow_camera.magazine_bool)
            {
                magazine[IDii].gameObject.SetActive(true);
            }
            else if (follow_camera.ammo_bool)
            {
                ammo[IDii].gameObject.SetActive(true);
            }
        }
    }

    public void Right_gun()
    {
        IDi = PlayerPrefs.GetInt("gun");

        // Stops at the last gun, guns.Length - 1; past that, only the purchase check below runs.
        if (IDi < guns.Length - 1)
        {
            IDi++;
            guns[PlayerPrefs.GetInt("gun")].SetActive(false);
            PlayerPrefs.SetInt("gun", IDi);
            guns[PlayerPrefs.GetInt("gun")].SetActive(true);

            active_gun = GameObject.FindGameObjectWithTag("gun_in");

            Get_gun_refrences();
            All_Upgrade_bars();
        }
        if (PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString()) == 0)
        {
            GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>().interactable = false;
            buy_btn.SetActive(true);
            buy_btn.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("Gun_money_" + PlayerPrefs.GetInt("gun").ToString());
        }
        else if (PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString()) == 1)
        {
            GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>().interactable = true;
            buy_btn.SetActive(false);
        }
    }

    public void Right_Parts()
    {
        // Mirrors Left_Parts but is capped at parts - 1: with three magazines, IDii moves 0, 1, 2
        // and then stays at 2.
        if (IDii < parts - 1)
        {
            IDii++;

            for (int i = 0; i < parts; i++)
            {
                if (follow_camera.scope_bool)
                {
                    scope[i].gameObject.SetActive(false);
                }
                else if (follow_camera.muzzle_bool)
                {
                    muzzle[i].gameObject.SetActive(false);
                }
                else if (follow_camera.magazine_bool)
                {
                    magazine[i].gameObject.SetActive(false);
                }
                else if (follow_camera.ammo_bool)
                {
                    ammo[i].gameObject.SetActive(false);
                }
            }
            if (follow_camera.scope_bool)
            {
                scope[IDii].gameObject.SetActive(true);

            }
            else if (follow_camera.muzzle_bool)
            {
                muzzle[IDii].gameObject.SetActive(true);
            }
            else if (follow_camera.magazine_bool)
            {
                magazine[IDii].gameObject.SetActive(true);
            }
            else if (follow_camera.ammo_bool)
            {
                ammo[IDii].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Each upgrade button moves the camera to its part, shows this gun's stored part and sets
    /// stop_cam.
    /// </summary>
    public void Scope_Upgrade()
    {
        foc.scope_follow();
        scope[PlayerPrefs.GetInt("gun_scope_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);
        follow_camera.stop_cam = true;
    }

    public void Muzzle_Upgrade()
    {
        foc.muzzle_follow();
        muzzle[PlayerPrefs.GetInt("gun_muzzle_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);
        follow_camera.stop_cam = true;
    }

    public void Magazine_Upgrade()
    {
        foc.magazine_follow();
        magazine[PlayerPrefs.GetInt("gun_magazine_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);
        follow_camera.stop_cam = true;
    }

    public void Ammo_Upgrade()
    {
        foc.bullet_follow();
        ammo[PlayerPrefs.GetInt("gun_ammo_purchase" + PlayerPrefs.GetInt("gun").ToString())].gameObject.SetActive(true);
        follow_camera.stop_cam = true;
    }

    public void Buy_Gun()
    {

        // Buys only when the balance covers the price. For example, 2500 coins buying gun 1 at
        // 2000 leaves 500 and sets "gun_purchase_1" to 1. With too few coins, nothing changes.
        if (PlayerPrefs.GetInt("coins") >= PlayerPrefs.GetInt("Gun_money_" + PlayerPrefs.GetInt("gun").ToString()))
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - PlayerPrefs.GetInt("Gun_money_" + PlayerPrefs.GetInt("gun").ToString()));

            GameObject.FindGameObjectWithTag("upgrade").GetComponent<Button>().interactable = true;
            buy_btn.SetActive(false);
            PlayerPrefs.SetInt("gun_purchase_" + PlayerPrefs.GetInt("gun").ToString(), 1);
        }
    }

    public void Buy_Parts()
    {
        // Shows parts_buy_btn only when this gun's stored part index for the active category is
        // above 0. With the default 0, or with no category flag set, nothing changes, and the
        // button is never hidden here.
        if (follow_camera.scope_bool)
        {
            if (PlayerPrefs.GetInt("gun_scope_purchase" + PlayerPrefs.GetInt("gun").ToString()) > 0)
            {
                parts_buy_btn.SetActive(true);
            }
        }
        else if (follow_camera.muzzle_bool)
        {
            if (PlayerPrefs.GetInt("gun_muzzle_purchase" + PlayerPrefs.GetInt("gun").ToString()) > 0)
            {
                parts_buy_btn.SetActive(true);
            }
        }
        else if (follow_camera.magazine_bool)
        {
            if (PlayerPrefs.GetInt("gun_magazine_purchase" + PlayerPrefs.GetInt("gun").ToString()) > 0)
            {
                parts_buy_btn.SetActive(true);
            }
        }
        else if (follow_camera.ammo_bool)
        {
            if (PlayerPrefs.GetInt("gun_ammo_purchase" + PlayerPrefs.GetInt("gun").ToString()) > 0)
            {
                parts_buy_btn.SetActive(true);
            }
        }
    }

    public void All_Upgrade_bars()
    {
        // Fixed stats per gun index. Each Damage and Stability slider is one tenth of its percent
        // label (Damage 6 shows 60%), Range is a hundredth of its feet label, and Zoom equals its
        // magnification. Indexes outside 0 to 3 leave the bars as they were.
        if (PlayerPrefs.GetInt("gun") == 0)
        {
            Damage.GetComponent<Slider>().value = 6f;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "60%";

            Range.GetComponent<Slider>().value = 5;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "500ft";

            Zoom.GetComponent<Slider>().value = 4;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "4x";

            Stability.GetComponent<Slider>().value = 6.4f;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "64%";
        }
        else if  (PlayerPrefs.GetInt("gun") == 1)
        {
            Damage.GetComponent<Slider>().value = 7.3f;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "73%";

            Range.GetComponent<Slider>().value = 6.4f;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "640ft";

            Zoom.GetComponent<Slider>().value = 4;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "4x";

            Stability.GetComponent<Slider>().value = 7f;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "70%";
        }
        else if (PlayerPrefs.GetInt("gun") == 2)
        {
            Damage.GetComponent<Slider>().value = 7.8f;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "78%";

            Range.GetComponent<Slider>().value = 7.5f;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "750ft";

            Zoom.GetComponent<Slider>().value = 6;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "6x";

            Stability.GetComponent<Slider>().value = 7.8f;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "78%";
        }
        else if (PlayerPrefs.GetInt("gun") == 3)
        {
            Damage.GetComponent<Slider>().value = 9f;
            Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text = "90%";

            Range.GetComponent<Slider>().value = 8f;
            Range.transform.GetChild(4).gameObject.GetComponent<Text>().text = "800ft";

            Zoom.GetComponent<Slider>().value = 9;
            Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text = "9x";

            Stability.GetComponent<Slider>().value = 9.2f;
            Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text = "92%";
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Escape acts like the left arrow, stepping one gun back.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Left_gun();
        }

        // Runs once after a category flag turns on; part_loaded blocks it until the part arrays are rebuilt
        // or a category is chosen again.
        // The index comes from the per-gun "gun_scope_purchase" style key of the part shown, which
        // defaults to 0 when unset.
        if (follow_camera.scope_bool && !part_loaded)
        {
            IDii = scope.Length;
            IDii = PlayerPrefs.GetInt("gun_scope_purchase" + PlayerPrefs.GetInt("gun").ToString());
            parts = scope.Length;
            part_loaded = true;
        }
        else if (follow_camera.muzzle_bool && !part_loaded)
        {
            IDii = muzzle.Length;
            IDii = PlayerPrefs.GetInt("gun_muzzle_purchase" + PlayerPrefs.GetInt("gun").ToString());
            parts = muzzle.Length;
            part_loaded = true;
        }
        else if (follow_camera.magazine_bool && !part_loaded)
        {
            IDii = magazine.Length;
            IDii = PlayerPrefs.GetInt("gun_magazine_purchase" + PlayerPrefs.GetInt("gun").ToString());
            parts = magazine.Length;
            part_loaded = true;
        }
        else if (follow_camera.ammo_bool && !part_loaded)
        {
            IDii = ammo.Length;
            IDii = PlayerPrefs.GetInt("gun_ammo_purchase" + PlayerPrefs.GetInt("gun").ToString());
            parts = ammo.Length;
            part_loaded = true;
        }

        // The title follows IDi, which Start and every gun change keep in step with the "gun"
        // preference.
        if (IDi == 0)
        {
            // Indexes outside 0 to 3 keep the previous title.
            Name.text = "HUNTING RIFLE";
        }
        if (IDi == 1)
        {
            Name.text = "DSR 50";
        }
        if (IDi==2)
        {
            Name.text = "KM50";
        }
        if(IDi==3)
        {
            Name.text = "PKM";
        }

    }
}
