/*
 * Runs the gun upgrade screen. Opening a part category previews the next tier for the saved level,
 * the arrows browse the selected gun's parts, and Update keeps the Buy or Equip button in step
 * with the visible tier. BuyPart compares the "coins" PlayerPrefs balance with the tier price and
 * opens a confirm or sorry panel, and ConfirmBuyPart then writes the level and deducts the coins.
 * Equip calls MyFun to turn the active previews into static codes and hands back to MainMenu.
 * Dummy carries the open category between these calls, so an Open method must run before Right,
 * Left, BuyPart or ConfirmBuyPart do anything.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Upgrade screen for the selected gun. It previews part tiers, shows their prices, checks the
/// saved "coins" balance, writes bought tiers to PlayerPrefs and publishes the equipped parts
/// through the static Equipped* strings.
/// </summary>
public class UpgradationOfGuns : MonoBehaviour
{
    /// <summary>
    /// Gun models. The Open methods, Equip and MyFun index them from 0 to 3, so the array needs at
    /// least four entries. Each gun's first child carries the BoxCollider and rotate_object that
    /// the Open methods switch off. That child's own first child holds the "Scope", "Muzzle",
    /// "Magazine" and "Ammo" groups that the part arrays are read from.
    /// </summary>
    public GameObject[] Guns;
    /// <summary>
    /// Selection screen, hidden by UpgradeButtonWork just before the upgrade panel is shown.
    /// </summary>
    public GameObject Gun_Selection;
    /// <summary>
    /// Update re-evaluates the Buy and Equip buttons every frame while this panel is active in the
    /// hierarchy. While it is hidden, Update does nothing.
    /// </summary>
    public GameObject UpgradePanel;
    /// <summary>
    /// Scopes, Muzzles, Magazines and Ammos hold the active gun's preview objects for each
    /// category. The matching Open method replaces the array with the children of that group, so
    /// Inspector contents are discarded the first time the category opens. Right and Left step
    /// through the current array.
    /// </summary>
    public GameObject[] Scopes;
    public GameObject[] Muzzles;
    public GameObject[] Magazines;
    public GameObject[] Ammos;
    /// <summary>
    /// Update toggles BuyButton and EquipButton against each other while the panel is open. Start
    /// hides Buy only; Equip keeps whatever state the scene gave it until Update first runs with a
    /// visible tier.
    /// </summary>
    public GameObject BuyButton;
    public GameObject EquipButton;
    /// <summary>
    /// BuyPart opens ConfirmPanel when the balance covers the visible tier's price and SorryPanel
    /// when it does not. CancelBuyPart closes both, and ConfirmBuyPart closes only the confirm
    /// panel.
    /// </summary>
    public GameObject ConfirmPanel;
    public GameObject SorryPanel;
    /// <summary>
    /// Instantiated as a new object for each handled click: the Open methods, arrow presses that
    /// actually move, BuyPart and CancelBuyPart.
    /// </summary>
    public GameObject ClickSound;
    /// <summary>
    /// ConfirmBuyPart hides this, together with any active scene objects named "Upgrade Image" and
    /// "Tutorial BG".
    /// </summary>
    public GameObject TutorialTopImage;
    /// <summary>
    /// Holds the open category: "Scope", "Muzzle", "Magazine" or "Ammo", set by the matching Open
    /// method. Update, Right, Left, BuyPart and ConfirmBuyPart branch on exact string equality. Any
    /// value that matches no category makes them skip every category branch.
    /// </summary>
    public string Dummy;
    /// <summary>
    /// k, l, m and n are the browse positions in Scopes, Muzzles, Magazines and Ammos. Right and
    /// Left keep each one between 0 and its array's last index. Start zeroes them but the Open
    /// methods do not, so a position carries over when a category is reopened or its array is
    /// rebuilt.
    /// </summary>
    public int k;
    public int l;
    public int m;
    public int n;
    /// <summary>
    /// Base prices for tier 1. Start overwrites any Inspector values with 4000, 7000, 5000 and
    /// 8000. Higher tiers are multiples. Scopes use 2.25 and 3.5, so 4000 gives 9000 and 14000. The
    /// other parts use 2 and 3, so a 7000 muzzle gives 14000 and 21000.
    /// </summary>
    public int ScopePrice;
    public int MuzzlePrice;
    public int MagazinePrice;
    public int AmmoPrice;
    /// <summary>
    /// The Open methods write the next tier's price here. The float scope multiples still print as
    /// whole numbers, for example 4000 * 2.25f prints "9000".
    /// </summary>
    public Text PriceOfPart;
    /// <summary>
    /// Part codes in the form gun.category.tier. The first digit is the gun number (1 to 4). The
    /// second is 1 for scope, 2 for muzzle, 3 for magazine and 4 for ammo. The third is the preview
    /// index plus one. Because the fields are static, every instance shares them and they outlive
    /// this object. Start resets them to the gun 1, tier 1 codes, and MyFun overwrites them.
    /// </summary>
    public static string EquippedScope;
    public static string EquippedMuzzle;
    public static string EquippedMagazine;
    public static string EquippedAmmo;

    //-------------New UI
    public GameObject Damage;
    /// <summary>
    /// Range, like Damage, MaxZoom and Stability, needs a first child whose own first child has an
    /// Image, and a second child with a Text. gun_stats writes the bar fill, between 0 and 1, to
    /// that Image and the label to that Text.
    /// </summary>
    public GameObject Range;
    public GameObject MaxZoom;
    public GameObject Stability;
    /// <summary>
    /// gun_stats sets this from gunnames at index active_gun_val.
    /// </summary>
    public Text GunName;
    public GameObject scope_btn;
    public GameObject maagazine_btn;
    public GameObject ammo_btn;
    public GameObject muzzlee_btn;
    /// <summary>
    /// buton_pressed_color recolours these. A button is highlighted only when its GameObject name
    /// equals Dummy exactly, so the buttons must be named "Scope", "Muzzle", "Magazine" and "Ammo",
    /// and each must carry an Image.
    /// </summary>
    public GameObject[] upgrade_btns;
    /// <summary>
    /// pressed_color marks the open category's button; normal_color is used for every other button
    /// and by butons_normal_color.
    /// </summary>
    public Color pressed_color;
    public Color normal_color;

    //-------------Look at stuff--------
    public GameObject gun_lookat_cam;

    /// <summary>
    /// UpgradeButtonWork copies the selected gun's index here from GunSelection.instance. gun_stats
    /// has branches for 0 to 6 and changes nothing for any other value. The gun_lookat_cam object
    /// must carry MyCameraFollow, whose target and offset this class sets when the screen and each
    /// category open.
    /// </summary>
    public int active_gun_val;

    /// <summary>
    /// Display names indexed by active_gun_val. Selecting an index past the end of this array makes
    /// gun_stats throw before any bar is filled.
    /// </summary>
    public string[] gunnames;


    /// <summary>
    /// Each time this component starts, it resets the shared equipped codes, the browse positions
    /// and the prices, so values from an earlier visit or from the Inspector do not carry over.
    /// GetInt returns 0 for a missing key. So when no scope level is saved, Gun1Scopes tier 1 is
    /// made visible, and Update then shows Buy for it once the panel is open.
    /// </summary>
    void Start()
    {
        EquippedScope = "1.1.1";
        EquippedMuzzle = "1.2.1";
        EquippedMagazine = "1.3.1";
        EquippedAmmo = "1.4.1";
        k = 0; l = 0; m = 0; n = 0;

        ScopePrice = 4000;
        MuzzlePrice = 7000;
        MagazinePrice = 5000;
        AmmoPrice = 8000;

        // Update shows Buy again once a tier above 0 is visible and that tier is not the saved
        // level.
        BuyButton.SetActive(false);
        if (PlayerPrefs.GetInt("GunScope1") == 0)
        {
            Gun1Scopes[1].SetActive(true);
        }

    }

    /// <summary>
    /// Fills the name, the four stat bars and their labels for active_gun_val. Only gun 0 reads
    /// saved levels: ammo drives Damage, muzzle drives Range, scope drives MaxZoom and magazine
    /// drives Stability. Guns 1 to 6 get fixed values whatever has been bought. UpgradeButtonWork
    /// calls it, and nothing in this class calls it after a purchase, so the bars keep their values
    /// until the screen is opened again.
    /// </summary>
    public void gun_stats()
    {
        // The seven branches are separate ifs on one value, so at most one of them runs.
        if (active_gun_val == 0)
        {
            // Every branch repeats this lookup, so gunnames needs an entry at each index that can
            // actually be selected.
            GunName.text = gunnames[active_gun_val];

            // Only levels 0 and 1 have their own values. Levels 2 and 3 show the level 1 values.
            if (PlayerPrefs.GetInt("GunAmmo1") == 0)
            {
                // With GunAmmo1 at 0 the bar is 30% full and reads "45%"; at 1 or above it is 35%
                // full and reads "60%". A negative saved level matches neither branch and leaves
                // the bar from the previous call.
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "45%";
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") >= 1)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.35f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";
            }

            // Range follows the muzzle level: 0.35 and "25 ft" at level 0, then 0.48 and "50 ft"
            // from level 1 on.
            if (PlayerPrefs.GetInt("GunMuzzle1") == 0)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.35f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "25 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") >= 1)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.48f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "50 ft";
            }

            // MaxZoom follows the scope level, and Stability below follows the magazine level.
            // Both change only between level 0 and any level from 1 up.
            if (PlayerPrefs.GetInt("GunScope1") == 0)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "1x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") >= 1)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3x";
            }

            if (PlayerPrefs.GetInt("GunMagazine1") == 0)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.2f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "2";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") >= 1)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3";
            }
        }
        // From here each gun's values are constants. The saved part levels, whose keys are shared
        // by all guns, do not change them.
        if (active_gun_val == 1)
        {
            GunName.text = gunnames[active_gun_val];

            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.63f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";

            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.7f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "90ft";

            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.6f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5X";

            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4";
        }
        if (active_gun_val == 2)
        {
            GunName.text = gunnames[active_gun_val];

            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "75%";

            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.5f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "95ft";

            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.6f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "7X";

            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "6";
        }
        if (active_gun_val == 3)
        {
            GunName.text = gunnames[active_gun_val];

            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.4f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "65%";

            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.55f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "50ft";

            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5X";

            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5";
        }
        if (active_gun_val == 4)
        {
            GunName.text = gunnames[active_gun_val];

            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.56f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "78%";

            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.89f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "79ft";

            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.76f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4X";

            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.55f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "7";
        }
        if (active_gun_val == 5)
        {
            GunName.text = gunnames[active_gun_val];

            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.58f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "85%";

            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.85f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "79ft";

            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.76f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "6X";

            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.6f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "7";
        }
        if (active_gun_val == 6)
        {
            GunName.text = gunnames[active_gun_val];

            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.5f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "65%";

            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "100ft";

            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.79f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5X";

            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5";
        }
    }

    /// <summary>
    /// Polls every frame. For the open category it finds which tier index is visible on any of guns
    /// 1 to 4, then shows Equip when that tier is 0 or equals the saved level, and Buy otherwise.
    /// The tier blocks run in order, so if two tiers were visible the later one would decide. The
    /// Gun1 to Gun4 arrays each need at least four entries, or the indexing throws every frame.
    /// </summary>
    void Update()
    {
        #region NewWale
        if (UpgradePanel.activeInHierarchy)
        {
            if (Dummy == "Scope")
            {
                // Index 0 needs no purchase, so this test skips the PlayerPrefs lookup.
                if (Gun1Scopes[0].activeInHierarchy || Gun2Scopes[0].activeInHierarchy || Gun3Scopes[0].activeInHierarchy || Gun4Scopes[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                    EquipButton.SetActive(true);
                }
                if (Gun1Scopes[1].activeInHierarchy || Gun2Scopes[1].activeInHierarchy || Gun3Scopes[1].activeInHierarchy || Gun4Scopes[1].activeInHierarchy)
                {
                    // In the owned case Buy is hidden and Equip shown, as tier 0 shows it.
                    if (PlayerPrefs.GetInt("GunScope1") == 1)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                // Equality, not >=, decides this. With GunScope1 at 3, viewing tier 2 shows Buy
                // again.
                if (Gun1Scopes[2].activeInHierarchy || Gun2Scopes[2].activeInHierarchy || Gun3Scopes[2].activeInHierarchy || Gun4Scopes[2].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunScope1") == 2)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                // With GunMuzzle1 at 1 and tier 2 visible, for example, 2 differs from 1 and Buy
                // shows. After tier 2 is bought the level becomes 2, and the next frame switches
                // to Equip.
                if (Gun1Scopes[3].activeInHierarchy || Gun2Scopes[3].activeInHierarchy || Gun3Scopes[3].activeInHierarchy || Gun4Scopes[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunScope1") == 3)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }

            }
            // The Muzzle, Magazine and Ammo blocks repeat the scope logic with their own arrays
            // and the keys GunMuzzle1, GunMagazine1 and GunAmmo1.
            if (Dummy == "Muzzle")
            {
                if (Gun1Muzzles[0].activeInHierarchy || Gun2Muzzles[0].activeInHierarchy || Gun3Muzzles[0].activeInHierarchy || Gun4Muzzles[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                    EquipButton.SetActive(true);
                }
                if (Gun1Muzzles[1].activeInHierarchy || Gun2Muzzles[1].activeInHierarchy || Gun3Muzzles[1].activeInHierarchy || Gun4Muzzles[1].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                if (Gun1Muzzles[2].activeInHierarchy || Gun2Muzzles[2].activeInHierarchy || Gun3Muzzles[2].activeInHierarchy || Gun4Muzzles[2].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMuzzle1") == 2)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                if (Gun1Muzzles[3].activeInHierarchy || Gun2Muzzles[3].activeInHierarchy || Gun3Muzzles[3].activeInHierarchy || Gun4Muzzles[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMuzzle1") == 3)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
            }
            if (Dummy == "Magazine")
            {
                if (Gun1Magazines[0].activeInHierarchy || Gun2Magazines[0].activeInHierarchy || Gun3Magazines[0].activeInHierarchy || Gun4Magazines[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                    EquipButton.SetActive(true);
                }
                if (Gun1Magazines[1].activeInHierarchy || Gun2Magazines[1].activeInHierarchy || Gun3Magazines[1].activeInHierarchy || Gun4Magazines[1].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMagazine1") == 1)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                if (Gun1Magazines[2].activeInHierarchy || Gun2Magazines[2].activeInHierarchy || Gun3Magazines[2].activeInHierarchy || Gun4Magazines[2].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMagazine1") == 2)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                if (Gun1Magazines[3].activeInHierarchy || Gun2Magazines[3].activeInHierarchy || Gun3Magazines[3].activeInHierarchy || Gun4Magazines[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMagazine1") == 3)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
            }
            if (Dummy == "Ammo")
            {
                if (Gun1Ammos[0].activeInHierarchy || Gun2Ammos[0].activeInHierarchy || Gun3Ammos[0].activeInHierarchy || Gun4Ammos[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                    EquipButton.SetActive(true);
                }
                if (Gun1Ammos[1].activeInHierarchy || Gun2Ammos[1].activeInHierarchy || Gun3Ammos[1].activeInHierarchy || Gun4Ammos[1].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunAmmo1") == 1)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                if (Gun1Ammos[2].activeInHierarchy || Gun2Ammos[2].activeInHierarchy || Gun3Ammos[2].activeInHierarchy || Gun4Ammos[2].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunAmmo1") == 2)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
                if (Gun1Ammos[3].activeInHierarchy || Gun2Ammos[3].activeInHierarchy || Gun3Ammos[3].activeInHierarchy || Gun4Ammos[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunAmmo1") == 3)
                    {
                        BuyButton.SetActive(false);
                        EquipButton.SetActive(true);
                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
            }
        }
        #endregion OldWale
    }

    /// <summary>
    /// Swaps the selection screen for the upgrade panel, points the follow camera at the object
    /// tagged "GUN" with offset (0, 0.3, -1), then refreshes the stats. The panel swap happens
    /// first. FindGameObjectWithTag returns null when no active object has the tag, and reading
    /// .transform then throws, leaving active_gun_val and the stats unchanged.
    /// </summary>
    public void UpgradeButtonWork()
    {
        Gun_Selection.SetActive(false);
        UpgradePanel.SetActive(true);
        // MainMenu must sit on this same GameObject; Equip later calls its Back.
        gameObject.GetComponent<MainMenu>().BackString = "GunUpgradation";

        gun_lookat_cam.GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("GUN").transform;
        gun_lookat_cam.GetComponent<MyCameraFollow>().offset = new Vector3(0f, 0.3f, -1f);


        // Read after the camera setup and before gun_stats, which uses it; the two lines must keep
        // this order.
        active_gun_val = GunSelection.instance.active_gun_val;
        gun_stats();
    }
    /// <summary>
    /// Opens the scope category. It previews the next scope tier and its price, freezes and resets
    /// all four gun models, moves the camera to the scope, sets Dummy and rebuilds Scopes from the
    /// active gun. The tier previews come from Gun1Scopes whichever gun is active, while Scopes is
    /// rebuilt from the active gun's "Scope" group.
    /// </summary>
    public void ScopeOpen()
    {
        // Any exception in here is caught and logged. Every step after the failing one is left
        // undone.
        try
        {
            // These are separate ifs, but each tests a different value of the same saved level, so
            // at most one runs; it shows the next tier alone, hiding one browsed before. At level 3
            // none runs: no tier is shown and the price text is left unchanged.
            if (PlayerPrefs.GetInt("GunScope1") == 0)
            {
                Gun1Scopes[0].SetActive(false);
                Gun1Scopes[1].SetActive(true);
                Gun1Scopes[2].SetActive(false);
                Gun1Scopes[3].SetActive(false);
                // Level 0 asks the base price of 4000. Level 1 asks 4000 * 2.25 = 9000, and level
                // 2 asks 4000 * 3.5 = 14000. BuyPart compares these same amounts with the balance,
                // and ConfirmBuyPart deducts them.
                PriceOfPart.text = (ScopePrice).ToString();
            }
            if (PlayerPrefs.GetInt("GunScope1") == 1)
            {
                Gun1Scopes[0].SetActive(false);
                Gun1Scopes[1].SetActive(false);
                Gun1Scopes[2].SetActive(true);
                Gun1Scopes[3].SetActive(false);
                PriceOfPart.text = (ScopePrice * 2.25f).ToString();
            }
            if (PlayerPrefs.GetInt("GunScope1") == 2)
            {
                Gun1Scopes[0].SetActive(false);
                Gun1Scopes[1].SetActive(false);
                Gun1Scopes[2].SetActive(false);
                Gun1Scopes[3].SetActive(true);
                PriceOfPart.text = (ScopePrice * 3.5f).ToString();
            }
            // Turning off each model's BoxCollider stops physics raycasts and mouse events from
            // hitting it while a part is inspected. Equip turns the colliders back on.
            for (int i = 0; i <= 3; i++)
            {
                Guns[i].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
            }
            // The click sound is spawned only after the previews and colliders are set, so an
            // exception before this point leaves it silent.
            Instantiate(ClickSound);
            // rotate_object is turned off and the model is reset to identity rotation, so the
            // fixed camera offset below frames the part from the same pose each time. Nothing in
            // this class turns rotate_object back on.
            for (int i = 0; i < 4; i++)
            {
                Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
                Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            #region NewWale

            
             // Needs exactly one active object tagged "WeltarexScope". With none, this throws and
             // the category, part array and button tint are not updated.
             gun_lookat_cam.GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexScope").transform;
             gun_lookat_cam.GetComponent<MyCameraFollow>().offset = new Vector3(0f, 0.05f,-0.2f);
             Dummy = "Scope";
            // Each of the four guns is tested in turn, so if more than one were active, the last
            // one tested would supply the array. Transform.Find searches only direct children. If
            // it returns null, the access throws and the catch below skips the button tint.
            if (Guns[0].activeInHierarchy)
            {
                // The array is sized to the group's child count and filled in sibling order, so
                // browse index k points at the k-th child. If the group has no children, Right and
                // Left have nothing to step through.
                Scopes = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];
                for (int i = 0; i < Scopes.Length; i++)
                {
                    Scopes[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
                }
            }
            if (Guns[1].activeInHierarchy)
            {
                Scopes = new GameObject[Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];
                for (int i = 0; i < Scopes.Length; i++)
                {
                    Scopes[i] = Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
                }
            }
            if (Guns[2].activeInHierarchy)
            {
                Scopes = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];
                for (int i = 0; i < Scopes.Length; i++)
                {
                    Scopes[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
                }
            }
            if (Guns[3].activeInHierarchy)
            {
                Scopes = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];
                for (int i = 0; i < Scopes.Length; i++)
                {
                    Scopes[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
                }
            }
            #endregion NewWale
            // Runs last, after Dummy is set, so the newly opened category is the one highlighted.
            buton_pressed_color();
        }
        catch(System.Exception e)
        { Debug.LogException(e); }
    }
    /// <summary>
    /// Same sequence as ScopeOpen for muzzles. The prices are 7000, 14000 and 21000 at saved levels
    /// 0, 1 and 2, the camera moves to the muzzle object, and Muzzles is rebuilt from the active
    /// gun's "Muzzle" group.
    /// </summary>
    public void MuzzleOpen()
    {
        // Exceptions are logged as in ScopeOpen, leaving the steps after the failure undone.
        try
        {
            if (PlayerPrefs.GetInt("GunMuzzle1") == 0)
            {
                Gun1Muzzles[0].SetActive(false);
                Gun1Muzzles[1].SetActive(true);
                Gun1Muzzles[2].SetActive(false);
                Gun1Muzzles[3].SetActive(false);
                PriceOfPart.text = (MuzzlePrice).ToString();
            }
            if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                Gun1Muzzles[0].SetActive(false);
                Gun1Muzzles[1].SetActive(false);
                Gun1Muzzles[2].SetActive(true);
                Gun1Muzzles[3].SetActive(false);
                // Muzzle tiers use int multiples, so the text is built from an int: 7000 * 2
                // prints "14000".
                PriceOfPart.text = (MuzzlePrice * 2).ToString();
            }
            if (PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                Gun1Muzzles[0].SetActive(false);
                Gun1Muzzles[1].SetActive(false);
                Gun1Muzzles[2].SetActive(false);
                Gun1Muzzles[3].SetActive(true);
                PriceOfPart.text = (MuzzlePrice * 3).ToString();
            }
            for (int i = 0; i <= 3; i++)
            {
                Guns[i].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
            }
            Instantiate(ClickSound);
            for (int i = 0; i < 4; i++)
            {
                // Here the rotation is reset before rotate_object is turned off, the reverse order
                // of the other Open methods; both happen within the same call.
                Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 0, 0);
                Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
            }
            #region NewWale
            
            // Needs one active object tagged "WeltarexMuzzle".
            gun_lookat_cam.GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexMuzzle").transform;
            gun_lookat_cam.GetComponent<MyCameraFollow>().offset = new Vector3(-0.23f, -0.08f, -0.64f);
            
            // Dummy is set only after the camera lookup. If the tag is missing, the previous
            // category stays in Dummy, and Update, BuyPart and the arrows keep acting on it.
            Dummy = "Muzzle";
            if (Guns[0].activeInHierarchy)
            {
                Muzzles = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];
                for (int i = 0; i < Muzzles.Length; i++)
                {
                    Muzzles[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
                }
            }
            if (Guns[1].activeInHierarchy)
            {
                Muzzles = new GameObject[Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];
                for (int i = 0; i < Muzzles.Length; i++)
                {
                    Muzzles[i] = Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
                }
            }
            if (Guns[2].activeInHierarchy)
            {
                Muzzles = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];
                for (int i = 0; i < Muzzles.Length; i++)
                {
                    Muzzles[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
                }
            }
            if (Guns[3].activeInHierarchy)
            {
                Muzzles = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];
                for (int i = 0; i < Muzzles.Length; i++)
                {
                    Muzzles[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
                }
            }
            #endregion NewWale
            buton_pressed_color();
        }
        catch(System.Exception e)
        { Debug.LogException(e); }
    }
    /// <summary>
    /// Magazine version of the same sequence. It asks 5000, 10000 or 15000 for saved levels 0, 1
    /// and 2, shows no tier at level 3, and rebuilds Magazines from the "Magazine" group. Any
    /// exception is logged by the catch, and the later steps are skipped.
    /// </summary>
    public void MagazineOpen()
    {
        try
        {
            if (PlayerPrefs.GetInt("GunMagazine1") == 0)
            {
                Gun1Magazines[0].SetActive(false);
                Gun1Magazines[1].SetActive(true);
                Gun1Magazines[2].SetActive(false);
                Gun1Magazines[3].SetActive(false);
                PriceOfPart.text = (MagazinePrice).ToString();
            }
            if (PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                Gun1Magazines[0].SetActive(false);
                Gun1Magazines[1].SetActive(false);
                Gun1Magazines[2].SetActive(true);
                Gun1Magazines[3].SetActive(false);
                PriceOfPart.text = (MagazinePrice * 2).ToString();
            }
            if (PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                Gun1Magazines[0].SetActive(false);
                Gun1Magazines[1].SetActive(false);
                Gun1Magazines[2].SetActive(false);
                Gun1Magazines[3].SetActive(true);
                PriceOfPart.text = (MagazinePrice * 3).ToString();
            }
            for (int i = 0; i <= 3; i++)
            {
                Guns[i].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
            }
            Instantiate(ClickSound);
            for (int i = 0; i < 4; i++)
            {
                Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
                Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            #region NewWale
            
            // Needs one active object tagged "WeltarexMagazine".
            gun_lookat_cam.GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexMagazine").transform;
            gun_lookat_cam.GetComponent<MyCameraFollow>().offset = new Vector3(0f, 0,-0.3f);
            
            // As in the other Open methods, this assignment comes after the tagged-object lookup,
            // so a missing "WeltarexMagazine" object leaves the earlier category in place.
            Dummy = "Magazine";
            if (Guns[0].activeInHierarchy)
            {
                Magazines = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];
                for (int i = 0; i < Magazines.Length; i++)
                {
                    Magazines[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
                }
            }
            if (Guns[1].activeInHierarchy)
            {
                Magazines = new GameObject[Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];
                for (int i = 0; i < Magazines.Length; i++)
                {
                    Magazines[i] = Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
                }
            }
            if (Guns[2].activeInHierarchy)
            {
                Magazines = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];
                for (int i = 0; i < Magazines.Length; i++)
                {
                    Magazines[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
                }
            }
            if (Guns[3].activeInHierarchy)
            {
                Magazines = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];
                for (int i = 0; i < Magazines.Length; i++)
                {
                    Magazines[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
                }
            }
            #endregion NewWale
            buton_pressed_color();
        }
        catch(System.Exception e)
        { Debug.LogException(e); }
    }
    /// <summary>
    /// Ammo version of the same sequence. It asks 8000, 16000 or 24000 at saved levels 0 to 2 and
    /// rebuilds Ammos from the active gun's "Ammo" group. Exceptions are logged, and the steps
    /// after the failing one are skipped.
    /// </summary>
    public void AmmoOpen()
    {
        try
        {
            if (PlayerPrefs.GetInt("GunAmmo1") == 0)
            {
                Gun1Ammos[0].SetActive(false);
                Gun1Ammos[1].SetActive(true);
                Gun1Ammos[2].SetActive(false);
                Gun1Ammos[3].SetActive(false);
                PriceOfPart.text = (AmmoPrice).ToString();
            }
            if (PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                Gun1Ammos[0].SetActive(false);
                Gun1Ammos[1].SetActive(false);
                Gun1Ammos[2].SetActive(true);
                Gun1Ammos[3].SetActive(false);
                PriceOfPart.text = (AmmoPrice * 2).ToString();
            }
            if (PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                Gun1Ammos[0].SetActive(false);
                Gun1Ammos[1].SetActive(false);
                Gun1Ammos[2].SetActive(false);
                Gun1Ammos[3].SetActive(true);
                PriceOfPart.text = (AmmoPrice * 3).ToString();
            }
            for (int i = 0; i <= 3; i++)
            {
                Guns[i].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
            }
            Instantiate(ClickSound);
            for (int i = 0; i < 4; i++)
            {
                Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
                Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            #region NewWale
            
             // Needs one active object tagged "WeltarexAmmo".
             gun_lookat_cam.GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexAmmo").transform;
             gun_lookat_cam.GetComponent<MyCameraFollow>().offset = new Vector3(0.05f, 0.25f,-0.36f);
            
            // The ammo camera offset and category are set only once the "WeltarexAmmo" lookup has
            // succeeded.
            Dummy="Ammo";
            if (Guns[0].activeInHierarchy)
            {
                Ammos = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Ammo").childCount];
                for (int i = 0; i < Ammos.Length; i++)
                {
                    Ammos[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Ammo").GetChild(i).gameObject;
                }
            }
            if (Guns[1].activeInHierarchy)
            {
                // transform.transform is the same Transform, so this reads the same path as for
                // the other guns: first child, then its first child, then "Ammo".
                Ammos = new GameObject[Guns[1].transform.transform.GetChild(0).GetChild(0).Find("Ammo").childCount];
                for (int i = 0; i < Ammos.Length; i++)
                {
                    Ammos[i] = Guns[1].transform.transform.GetChild(0).GetChild(0).Find("Ammo").GetChild(i).gameObject;
                }
            }
            if (Guns[2].activeInHierarchy)
            {
                Ammos = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Ammo").childCount];
                for (int i = 0; i < Ammos.Length; i++)
                {
                    Ammos[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Ammo").GetChild(i).gameObject;
                }
            }
            if (Guns[3].activeInHierarchy)
            {
                Ammos = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Ammo").childCount];
                for (int i = 0; i < Ammos.Length; i++)
                {
                    Ammos[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Ammo").GetChild(i).gameObject;
                }
            }
            #endregion NewWale
            buton_pressed_color();
        }
        catch(System.Exception e)
        { Debug.LogException(e); }
    }

    /// <summary>
    /// Paints the button whose name equals Dummy with pressed_color and every other button with
    /// normal_color, so one button stays highlighted as long as the names are unique. If an entry
    /// has no Image, GetComponent gives null and the color assignment throws; when called from an
    /// Open method, its catch logs this.
    /// </summary>
    public void buton_pressed_color()
    {
        for(int i=0;i<upgrade_btns.Length;i++)
        {
            if(upgrade_btns[i].transform.name==Dummy)
            {
                upgrade_btns[i].GetComponent<Image>().color=pressed_color;
            }
            else
            {
                upgrade_btns[i].GetComponent<Image>().color=normal_color;
            }
        }
    }

    /// <summary>
    /// Resets every category button to normal_color without touching Dummy, so the arrows, Update
    /// and BuyPart still act on the open category.
    /// </summary>
    public void butons_normal_color()
    {
        for(int i=0;i<upgrade_btns.Length;i++)
        {
            upgrade_btns[i].GetComponent<Image>().color=normal_color;
        }
    }

    /// <summary>
    /// Advances the open category's browse position by one and shows only that entry. The guard k
    /// &lt; Length - 1 stops at the last entry: with 4 scopes, k runs from 0 to 3, and a press at 3
    /// does nothing, not even the click sound. Only one branch can run, because Dummy can equal
    /// just one category.
    /// </summary>
    public void Right()
    {
        if (Dummy == "Scope" && k < Scopes.Length - 1)
        {
            Instantiate(ClickSound);
            // Every entry is hidden before the new one is shown, so only one preview of the
            // category is visible at a time, also when an Open method showed a tier while the
            // index stayed 0.
            foreach (GameObject part in Scopes) part.SetActive(false);
            k++;
            Scopes[k].SetActive(true);
        }
        if (Dummy == "Muzzle" && l < Muzzles.Length - 1)
        {
            Instantiate(ClickSound);
            foreach (GameObject part in Muzzles) part.SetActive(false);
            l++;
            Muzzles[l].SetActive(true);
        }
        if (Dummy == "Magazine" && m < Magazines.Length - 1)
        {
            Instantiate(ClickSound);
            foreach (GameObject part in Magazines) part.SetActive(false);
            m++;
            Magazines[m].SetActive(true);
        }
        if (Dummy == "Ammo" && n < Ammos.Length - 1)
        {
            Instantiate(ClickSound);
            foreach (GameObject part in Ammos) part.SetActive(false);
            n++;
            Ammos[n].SetActive(true);
        }
    }

    /// <summary>
    /// Mirror of Right: it steps back one entry while the position is above 0. At position 0, or
    /// with an empty array, nothing changes and no sound plays.
    /// </summary>
    public void Left()
    {
        if (Dummy == "Scope" && k > 0)
        {
            Instantiate(ClickSound);
            foreach (GameObject part in Scopes) part.SetActive(false);
            k--;
            Scopes[k].SetActive(true);
        }
        if (Dummy == "Muzzle" && l > 0)
        {
            Instantiate(ClickSound);
            foreach (GameObject part in Muzzles) part.SetActive(false);
            l--;
            Muzzles[l].SetActive(true);
        }
        if (Dummy == "Magazine" && m > 0)
        {
            Instantiate(ClickSound);
            foreach (GameObject part in Magazines) part.SetActive(false);
            m--;
            Magazines[m].SetActive(true);
        }
        if (Dummy == "Ammo" && n > 0)
        {
            Instantiate(ClickSound);
            foreach (GameObject part in Ammos) part.SetActive(false);
            n--;
            Ammos[n].SetActive(true);
        }
    }
    /// <summary>
    /// Chooses between ConfirmPanel and SorryPanel for the visible tier of the open category,
    /// reading the "coins" balance at each check. Guns 1 and 2 are tested alone and guns 3 and 4
    /// together, but every test is the same. If no tier above 0 is visible, no panel opens and only
    /// the click sound plays. For example, 8999 coins with Gun1Scopes[2] visible fails 8999 &gt;=
    /// 9000 and opens SorryPanel, while 9000 opens ConfirmPanel.
    /// </summary>
    public void BuyPart()
    {
        Instantiate(ClickSound);
        if (Dummy == "Scope")
        {
            // The else-if fires only when this gun's tier is visible, so a gun whose preview is
            // hidden opens neither panel.
            if (Gun1Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= ScopePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Scopes[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= ScopePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Scopes[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Scopes[1].activeInHierarchy || Gun4Scopes[1].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= ScopePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Scopes[1].activeInHierarchy || Gun4Scopes[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            // The int balance is compared with a float product. 4000 * 2.25f is exactly 9000f and
            // 4000 * 3.5f is 14000f, which match what ConfirmBuyPart deducts after its (int) cast.
            if (Gun1Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= (ScopePrice * 2.25f))
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Scopes[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= (ScopePrice * 2.25f))
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Scopes[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Scopes[2].activeInHierarchy || Gun4Scopes[2].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= (ScopePrice * 2.25f))
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Scopes[2].activeInHierarchy || Gun4Scopes[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun1Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= (ScopePrice * 3.5f))
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Scopes[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= (ScopePrice * 3.5f))
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Scopes[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Scopes[3].activeInHierarchy || Gun4Scopes[3].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= (ScopePrice * 3.5f))
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Scopes[3].activeInHierarchy || Gun4Scopes[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }
        // Muzzle, magazine and ammo prices are whole-number multiples, so their checks stay in int
        // arithmetic. At the default 7000, tier 3 needs 21000 coins.
        if (Dummy == "Muzzle")
        {
            if (Gun1Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Muzzles[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Muzzles[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Muzzles[1].activeInHierarchy || Gun4Muzzles[1].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= MuzzlePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Muzzles[1].activeInHierarchy || Gun4Muzzles[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun1Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Muzzles[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Muzzles[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Muzzles[2].activeInHierarchy || Gun4Muzzles[2].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= MuzzlePrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Muzzles[2].activeInHierarchy || Gun4Muzzles[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun1Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Muzzles[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Muzzles[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Muzzles[3].activeInHierarchy || Gun4Muzzles[3].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= MuzzlePrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Muzzles[3].activeInHierarchy || Gun4Muzzles[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }
        if (Dummy == "Magazine")
        {
            if (Gun1Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Magazines[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Magazines[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Magazines[1].activeInHierarchy || Gun4Magazines[1].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= MagazinePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Magazines[1].activeInHierarchy || Gun4Magazines[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun1Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Magazines[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Magazines[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Magazines[2].activeInHierarchy || Gun4Magazines[2].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= MagazinePrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Magazines[2].activeInHierarchy || Gun4Magazines[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun1Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Magazines[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Magazines[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Magazines[3].activeInHierarchy || Gun4Magazines[3].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= MagazinePrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Magazines[3].activeInHierarchy || Gun4Magazines[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }
        if (Dummy == "Ammo")
        {
            if (Gun1Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Ammos[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Ammos[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Ammos[1].activeInHierarchy || Gun4Ammos[1].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= AmmoPrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Ammos[1].activeInHierarchy || Gun4Ammos[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun1Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Ammos[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Ammos[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Ammos[2].activeInHierarchy || Gun4Ammos[2].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= AmmoPrice * 2)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Ammos[2].activeInHierarchy || Gun4Ammos[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun1Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Ammos[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if (Gun2Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Ammos[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
            if ((Gun3Ammos[3].activeInHierarchy || Gun4Ammos[3].activeInHierarchy) && PlayerPrefs.GetInt("coins") >= AmmoPrice * 3)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Ammos[3].activeInHierarchy || Gun4Ammos[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }

    }
    /// <summary>
    /// Completes a purchase for the visible tier of the open category. It plays the upgrade sound,
    /// closes the confirm panel and tutorial overlays, stores the tier number as the saved level
    /// and subtracts the price from "coins". The balance is not checked here, so this relies on
    /// BuyPart having opened ConfirmPanel only for an affordable tier. Buying muzzle tier 2 with
    /// 20000 coins stores GunMuzzle1 = 2 and leaves 20000 - 14000 = 6000.
    /// </summary>
    public void ConfirmBuyPart()
    {
        Instantiate(SoundOfGunUpgrade);
        ConfirmPanel.SetActive(false);
        // TutorialTopImage must be assigned; otherwise this line throws before any level or
        // balance is written.
        TutorialTopImage.SetActive(false);
        // GameObject.Find sees only active objects, so this test also checks that the overlay is
        // visible. The second call repeats the search before hiding it.
        if (GameObject.Find("Upgrade Image"))
            GameObject.Find("Upgrade Image").SetActive(false);
        if (GameObject.Find("Tutorial BG"))
            GameObject.Find("Tutorial BG").SetActive(false);
        if (Dummy == "Scope")
        {
            // The three tier tests are separate ifs. With one tier visible, only one of them
            // writes the level and deducts.
            if (Gun1Scopes[1].activeInHierarchy || Gun2Scopes[1].activeInHierarchy || Gun3Scopes[1].activeInHierarchy || Gun4Scopes[1].activeInHierarchy)
            {
                // The level is overwritten, not raised, so the saved value is whichever tier was
                // confirmed last.
                PlayerPrefs.SetInt("GunScope1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - ScopePrice);
            }
            if (Gun1Scopes[2].activeInHierarchy || Gun2Scopes[2].activeInHierarchy || Gun3Scopes[2].activeInHierarchy || Gun4Scopes[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunScope1", 2);
                // The (int) cast truncates the float price. For 4000 the products 9000 and 14000
                // are exact, so nothing is lost.
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (int)(ScopePrice * 2.25f));
            }
            if (Gun1Scopes[3].activeInHierarchy || Gun2Scopes[3].activeInHierarchy || Gun3Scopes[3].activeInHierarchy || Gun4Scopes[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunScope1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (int)(ScopePrice * 3.5f));
            }
          // MyLevelSelection.instance must exist. Its highlighted scope marker is hidden on every
          // scope confirmation, even one where no tier was visible and nothing was written.
          if (MyLevelSelection.instance.HighlightedScope.activeInHierarchy)
                MyLevelSelection.instance.HighlightedScope.SetActive(false);
        }
        if (Dummy == "Muzzle")
        {
            if (Gun1Muzzles[1].activeInHierarchy || Gun2Muzzles[1].activeInHierarchy || Gun3Muzzles[1].activeInHierarchy || Gun4Muzzles[1].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMuzzle1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - MuzzlePrice);
            }
            if (Gun1Muzzles[2].activeInHierarchy || Gun2Muzzles[2].activeInHierarchy || Gun3Muzzles[2].activeInHierarchy || Gun4Muzzles[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMuzzle1", 2);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (MuzzlePrice * 2));
            }
            if (Gun1Muzzles[3].activeInHierarchy || Gun2Muzzles[3].activeInHierarchy || Gun3Muzzles[3].activeInHierarchy || Gun4Muzzles[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMuzzle1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (MuzzlePrice * 3));
            }
           // Same marker handling for muzzles; the magazine and ammo blocks below hide their own
           // markers in the same way.
           if (MyLevelSelection.instance.HighlightedMuzzle.activeInHierarchy)
                MyLevelSelection.instance.HighlightedMuzzle.SetActive(false);
        }
        if (Dummy == "Magazine")
        {
            if (Gun1Magazines[1].activeInHierarchy || Gun2Magazines[1].activeInHierarchy || Gun3Magazines[1].activeInHierarchy || Gun4Magazines[1].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMagazine1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - MagazinePrice);
            }
            if (Gun1Magazines[2].activeInHierarchy || Gun2Magazines[2].activeInHierarchy || Gun3Magazines[2].activeInHierarchy || Gun4Magazines[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMagazine1", 2);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (MagazinePrice * 2));
            }
            if (Gun1Magazines[3].activeInHierarchy || Gun2Magazines[3].activeInHierarchy || Gun3Magazines[3].activeInHierarchy || Gun4Magazines[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMagazine1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (MagazinePrice * 3));
            }
           if (MyLevelSelection.instance.HighlightedMagazine.activeInHierarchy)
                MyLevelSelection.instance.HighlightedMagazine.SetActive(false);
        }
        if (Dummy == "Ammo")
        {
            if (Gun1Ammos[1].activeInHierarchy || Gun2Ammos[1].activeInHierarchy || Gun3Ammos[1].activeInHierarchy || Gun4Ammos[1].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunAmmo1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - AmmoPrice);
            }
            if (Gun1Ammos[2].activeInHierarchy || Gun2Ammos[2].activeInHierarchy || Gun3Ammos[2].activeInHierarchy || Gun4Ammos[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunAmmo1", 2);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (AmmoPrice * 2));
            }
            if (Gun1Ammos[3].activeInHierarchy || Gun2Ammos[3].activeInHierarchy || Gun3Ammos[3].activeInHierarchy || Gun4Ammos[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunAmmo1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (AmmoPrice * 3));
            }
           if (MyLevelSelection.instance.HighlightedAmmo.activeInHierarchy)
                MyLevelSelection.instance.HighlightedAmmo.SetActive(false);
        }
    }
    /// <summary>
    /// Closes whichever purchase panel is open. Nothing is written, and Dummy and the visible tier
    /// stay as they were, so Buy can be pressed again.
    /// </summary>
    public void CancelBuyPart()
    {
        Instantiate(ClickSound);
        SorryPanel.SetActive(false);
        ConfirmPanel.SetActive(false);

    }
    public void SorryGetCoins()
    {
    }
    /// <summary>
    /// Leaves part inspection. It turns the model colliders for Guns 0 to 3 back on, records the
    /// visible tiers through MyFun, then calls MainMenu.Back. MyFun runs before Back because it
    /// reads which previews are active at that moment.
    /// </summary>
    public void Equip()
    {
        for (int i = 0; i <= 3; i++)
        {
            Guns[i].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
        }
        MyFun();
        gameObject.GetComponent<MainMenu>().Back();
    }
    /// <summary>
    /// Builds the static Equipped* codes from whichever gun and tier previews are active. A tier other
    /// than 0 is recorded only when its saved level check passes; otherwise it falls back to tier
    /// 1, as in "1.1.1".
    /// </summary>
    public void MyFun()
    {
        //For Gun_1
        if (Guns[0].activeInHierarchy)
        {

            #region ScopeValue
            // Each gun block reads only that gun's arrays but the shared keys GunScope1,
            // GunMuzzle1, GunMagazine1 and GunAmmo1. The tier tests are separate, so if several
            // tiers were visible, the last passing one sets the final code. With Gun1Scopes[3]
            // visible and GunScope1 = 3 the code is "1.1.4"; with GunScope1 = 2 it falls back to
            // "1.1.1".
            if (Gun1Scopes[0].activeInHierarchy)
            {
                EquippedScope = "1.1.1";
            }
            if (Gun1Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                EquippedScope = "1.1.2";
            }
            else if (Gun1Scopes[1].activeInHierarchy)
            {
                EquippedScope = "1.1.1";
            }
            if (Gun1Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                EquippedScope = "1.1.3";
            }
            else if (Gun1Scopes[2].activeInHierarchy)
            {
                EquippedScope = "1.1.1";
            }
            if (Gun1Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                EquippedScope = "1.1.4";
            }
            else if (Gun1Scopes[3].activeInHierarchy)
            {
                EquippedScope = "1.1.1";
            }

            #endregion ScopeValueEnds
            #region MuzzleValue
            // If no muzzle preview of this gun is active, EquippedMuzzle keeps the code it already
            // had, from Start or an earlier Equip. The same holds for every category.
            if (Gun1Muzzles[0].activeInHierarchy)
            {
                EquippedMuzzle = "1.2.1";
            }
            if (Gun1Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                EquippedMuzzle = "1.2.2";
            }
            else if (Gun1Muzzles[1].activeInHierarchy)
            {
                EquippedMuzzle = "1.2.1";
            }
            if (Gun1Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                EquippedMuzzle = "1.2.3";
            }
            else if (Gun1Muzzles[2].activeInHierarchy)
            {
                EquippedMuzzle = "1.2.1";
            }
            if (Gun1Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                EquippedMuzzle = "1.2.4";
            }
            else if (Gun1Muzzles[3].activeInHierarchy)
            {
                EquippedMuzzle = "1.2.1";
            }
            #endregion MuzzleValueEnds
            #region MagazineValue
            if (Gun1Magazines[0].activeInHierarchy)
            {
                EquippedMagazine = "1.3.1";
            }
            if (Gun1Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                EquippedMagazine = "1.3.2";
            }
            else if (Gun1Magazines[1].activeInHierarchy)
            {
                EquippedMagazine = "1.3.1";
            }
            if (Gun1Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                EquippedMagazine = "1.3.3";
            }
            else if (Gun1Magazines[2].activeInHierarchy)
            {
                EquippedMagazine = "1.3.1";
            }
            if (Gun1Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                EquippedMagazine = "1.3.4";
            }
            else if (Gun1Magazines[3].activeInHierarchy)
            {
                EquippedMagazine = "1.3.1";
            }
            #endregion MagazineValueEnds
            #region AmmoValue
            if (Gun1Ammos[0].activeInHierarchy)
            {
                EquippedAmmo = "1.4.1";
            }
            if (Gun1Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                EquippedAmmo = "1.4.2";
            }
            else if (Gun1Ammos[1].activeInHierarchy)
            {
                EquippedAmmo = "1.4.1";
            }
            if (Gun1Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                EquippedAmmo = "1.4.3";
            }
            else if (Gun1Ammos[2].activeInHierarchy)
            {
                EquippedAmmo = "1.4.1";
            }
            if (Gun1Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                EquippedAmmo = "1.4.4";
            }
            else if (Gun1Ammos[3].activeInHierarchy)
            {
                EquippedAmmo = "1.4.1";
            }
            #endregion AmmoValueEnds
        }
        //For Gun-2
        if (Guns[1].activeInHierarchy)
        {
            #region ScopeValue
            // Gun 2 codes start with "2". An active gun checked later overwrites codes written by
            // an earlier one, so the last active gun among the four decides.
            if (Gun2Scopes[0].activeInHierarchy)
            {
                EquippedScope = "2.1.1";
            }
            if (Gun2Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                EquippedScope = "2.1.2";
            }
            else if (Gun2Scopes[1].activeInHierarchy)
            {
                EquippedScope = "2.1.1";
            }
            // With GunScope1 = 2, tier 1 visible gives "2.1.1" and tier 2 visible gives "2.1.3".
            if (Gun2Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                EquippedScope = "2.1.3";
            }
            else if (Gun2Scopes[2].activeInHierarchy)
            {
                EquippedScope = "2.1.1";
            }
            if (Gun2Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                EquippedScope = "2.1.4";
            }
            else if (Gun2Scopes[3].activeInHierarchy)
            {
                EquippedScope = "2.1.1";
            }
            #endregion ScopeValueEnd
            #region MuzzleValue
            if (Gun2Muzzles[0].activeInHierarchy)
            {
                EquippedMuzzle = "2.2.1";
            }
            if (Gun2Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                EquippedMuzzle = "2.2.2";
            }
            else if (Gun2Muzzles[1].activeInHierarchy)
            {
                EquippedMuzzle = "2.2.1";
            }
            if (Gun2Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                EquippedMuzzle = "2.2.3";
            }
            else if (Gun2Muzzles[2].activeInHierarchy)
            {
                EquippedMuzzle = "2.2.1";
            }
            if (Gun2Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                EquippedMuzzle = "2.2.4";
            }
            else if (Gun2Muzzles[3].activeInHierarchy)
            {
                EquippedMuzzle = "2.2.1";
            }
            #endregion MuzzleValueEnds
            #region MagazineValue
            if (Gun2Magazines[0].activeInHierarchy)
            {
                EquippedMagazine = "2.3.1";
            }
            if (Gun2Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                EquippedMagazine = "2.3.2";
            }
            else if (Gun2Magazines[1].activeInHierarchy)
            {
                EquippedMagazine = "2.3.1";
            }
            if (Gun2Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                EquippedMagazine = "2.3.3";
            }
            else if (Gun2Magazines[2].activeInHierarchy)
            {
                EquippedMagazine = "2.3.1";
            }
            if (Gun2Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                EquippedMagazine = "2.3.4";
            }
            else if (Gun2Magazines[3].activeInHierarchy)
            {
                EquippedMagazine = "2.3.1";
            }
            #endregion MagazineValueEnds
            #region AmmoValue
            if (Gun2Ammos[0].activeInHierarchy)
            {
                EquippedAmmo = "2.4.1";
            }
            if (Gun2Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                EquippedAmmo = "2.4.2";
            }
            else if (Gun2Ammos[1].activeInHierarchy)
            {
                EquippedAmmo = "2.4.1";
            }
            if (Gun2Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                EquippedAmmo = "2.4.3";
            }
            else if (Gun2Ammos[2].activeInHierarchy)
            {
                EquippedAmmo = "2.4.1";
            }
            if (Gun2Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                EquippedAmmo = "2.4.4";
            }
            else if (Gun2Ammos[3].activeInHierarchy)
            {
                EquippedAmmo = "2.4.1";
            }
            #endregion AmmoValueEnds
        }
        //For Gun-3
        if (Guns[2].activeInHierarchy)
        {
            #region ScopeValue
            // Gun 3 runs the same tests against its own arrays, with codes prefixed "3".
            if (Gun3Scopes[0].activeInHierarchy)
            {
                EquippedScope = "3.1.1";
            }
            if (Gun3Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                EquippedScope = "3.1.2";
            }
            else if (Gun3Scopes[1].activeInHierarchy)
            {
                EquippedScope = "3.1.1";
            }
            if (Gun3Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                EquippedScope = "3.1.3";
            }
            else if (Gun3Scopes[2].activeInHierarchy)
            {
                EquippedScope = "3.1.1";
            }
            if (Gun3Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                EquippedScope = "3.1.4";
            }
            else if (Gun3Scopes[3].activeInHierarchy)
            {
                EquippedScope = "3.1.1";
            }
            #endregion ScopeValueEnd
            #region MuzzleValue
            if (Gun3Muzzles[0].activeInHierarchy)
            {
                EquippedMuzzle = "3.2.1";
            }
            if (Gun3Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                EquippedMuzzle = "3.2.2";
            }
            else if (Gun3Muzzles[1].activeInHierarchy)
            {
                EquippedMuzzle = "3.2.1";
            }
            if (Gun3Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                EquippedMuzzle = "3.2.3";
            }
            else if (Gun3Muzzles[2].activeInHierarchy)
            {
                EquippedMuzzle = "3.2.1";
            }
            if (Gun3Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                EquippedMuzzle = "3.2.4";
            }
            else if (Gun3Muzzles[3].activeInHierarchy)
            {
                EquippedMuzzle = "3.2.1";
            }
            #endregion MuzzleValueEnds
            #region MagazineValue
            if (Gun3Magazines[0].activeInHierarchy)
            {
                EquippedMagazine = "3.3.1";
            }
            if (Gun3Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                EquippedMagazine = "3.3.2";
            }
            else if (Gun3Magazines[1].activeInHierarchy)
            {
                EquippedMagazine = "3.3.1";
            }
            if (Gun3Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                EquippedMagazine = "3.3.3";
            }
            else if (Gun3Magazines[2].activeInHierarchy)
            {
                EquippedMagazine = "3.3.1";
            }
            if (Gun3Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                EquippedMagazine = "3.3.4";
            }
            else if (Gun3Magazines[3].activeInHierarchy)
            {
                EquippedMagazine = "3.3.1";
            }
            #endregion MagazineValueEnds
            #region AmmoValue
            if (Gun3Ammos[0].activeInHierarchy)
            {
                EquippedAmmo = "3.4.1";
            }
            if (Gun3Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                EquippedAmmo = "3.4.2";
            }
            else if (Gun3Ammos[1].activeInHierarchy)
            {
                EquippedAmmo = "3.4.1";
            }
            if (Gun3Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                EquippedAmmo = "3.4.3";
            }
            else if (Gun3Ammos[2].activeInHierarchy)
            {
                EquippedAmmo = "3.4.1";
            }
            if (Gun3Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                EquippedAmmo = "3.4.4";
            }
            else if (Gun3Ammos[3].activeInHierarchy)
            {
                EquippedAmmo = "3.4.1";
            }
            #endregion AmmoValueEnds
        }
        //For Gun-4
        if (Guns[3].activeInHierarchy)
        {
            #region ScopeValue
            // Gun 4 is checked last, so when it is active its codes replace those written for guns
            // 1 to 3.
            if (Gun4Scopes[0].activeInHierarchy)
            {
                EquippedScope = "4.1.1";
            }
            if (Gun4Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                EquippedScope = "4.1.2";
            }
            else if (Gun4Scopes[1].activeInHierarchy)
            {
                EquippedScope = "4.1.1";
            }
            if (Gun4Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                EquippedScope = "4.1.3";
            }
            else if (Gun4Scopes[2].activeInHierarchy)
            {
                EquippedScope = "4.1.1";
            }
            if (Gun4Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                EquippedScope = "4.1.4";
            }
            else if (Gun4Scopes[3].activeInHierarchy)
            {
                EquippedScope = "4.1.1";
            }
            #endregion ScopeValueEnd
            #region MuzzleValue
            if (Gun4Muzzles[0].activeInHierarchy)
            {
                EquippedMuzzle = "4.2.1";
            }
            if (Gun4Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                EquippedMuzzle = "4.2.2";
            }
            else if (Gun4Muzzles[1].activeInHierarchy)
            {
                EquippedMuzzle = "4.2.1";
            }
            if (Gun4Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                EquippedMuzzle = "4.2.3";
            }
            else if (Gun4Muzzles[2].activeInHierarchy)
            {
                EquippedMuzzle = "4.2.1";
            }
            if (Gun4Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                EquippedMuzzle = "4.2.4";
            }
            else if (Gun4Muzzles[3].activeInHierarchy)
            {
                EquippedMuzzle = "4.2.1";
            }
            #endregion MuzzleValueEnds
            #region MagazineValue
            if (Gun4Magazines[0].activeInHierarchy)
            {
                EquippedMagazine = "4.3.1";
            }
            if (Gun4Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                EquippedMagazine = "4.3.2";
            }
            else if (Gun4Magazines[1].activeInHierarchy)
            {
                EquippedMagazine = "4.3.1";
            }
            if (Gun4Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                EquippedMagazine = "4.3.3";
            }
            else if (Gun4Magazines[2].activeInHierarchy)
            {
                EquippedMagazine = "4.3.1";
            }
            if (Gun4Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                EquippedMagazine = "4.3.4";
            }
            else if (Gun4Magazines[3].activeInHierarchy)
            {
                EquippedMagazine = "4.3.1";
            }
            #endregion MagazineValueEnds
            #region AmmoValue
            if (Gun4Ammos[0].activeInHierarchy)
            {
                EquippedAmmo = "4.4.1";
            }
            if (Gun4Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                EquippedAmmo = "4.4.2";
            }
            else if (Gun4Ammos[1].activeInHierarchy)
            {
                EquippedAmmo = "4.4.1";
            }
            if (Gun4Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                EquippedAmmo = "4.4.3";
            }
            else if (Gun4Ammos[2].activeInHierarchy)
            {
                EquippedAmmo = "4.4.1";
            }
            if (Gun4Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                EquippedAmmo = "4.4.4";
            }
            else if (Gun4Ammos[3].activeInHierarchy)
            {
                EquippedAmmo = "4.4.1";
            }
            #endregion AmmoValueEnds
        }

    }

    #region OtherArrayStuff
    /// <summary>
    /// Tier previews for each gun. Index 0 is the base part and indexes 1 to 3 are the buyable
    /// tiers, so each array read by the methods above needs at least four entries. The Header
    /// attributes only label the Inspector.
    /// </summary>
    [Header("<-----Gun 1 Assets------>")]

    [Header("<-----Gun 1 Scopes------>")]
    public GameObject[] Gun1Scopes;
    [Header("<-----Gun 1 Muzzles------>")]
    public GameObject[] Gun1Muzzles;
    [Header("<-----Gun 1 Magazines------>")]
    public GameObject[] Gun1Magazines;
    [Header("<-----Gun 1 Ammo------>")]
    public GameObject[] Gun1Ammos;
    /// <summary>
    /// Update, BuyPart, ConfirmBuyPart and MyFun read the Gun 2 arrays, but the Open methods make
    /// tiers visible only through the Gun 1 arrays.
    /// </summary>
    [Header("<-----Gun 2 Assets------>")]

    [Header("<-----Gun 2 Scopes------>")]
    public GameObject[] Gun2Scopes;
    [Header("<-----Gun 2 Muzzles------>")]
    public GameObject[] Gun2Muzzles;
    [Header("<-----Gun 2 Magazines------>")]
    public GameObject[] Gun2Magazines;
    [Header("<-----Gun 2 Ammo------>")]
    public GameObject[] Gun2Ammos;
    /// <summary>
    /// BuyPart tests guns 3 and 4 together for each tier, and MyFun gives each of them its own
    /// block.
    /// </summary>
    [Header("<-----Gun 3 Assets------>")]

    [Header("<-----Gun 3 Scopes------>")]
    public GameObject[] Gun3Scopes;
    [Header("<-----Gun 3 Muzzles------>")]
    public GameObject[] Gun3Muzzles;
    [Header("<-----Gun 3 Magazines------>")]
    public GameObject[] Gun3Magazines;
    [Header("<-----Gun 3 Ammo------>")]
    public GameObject[] Gun3Ammos;
    [Header("<-----Gun 4 Assets------>")]

    [Header("<-----Gun 4 Scopes------>")]
    public GameObject[] Gun4Scopes;
    [Header("<-----Gun 4 Muzzles------>")]
    public GameObject[] Gun4Muzzles;
    [Header("<-----Gun 4 Magazines------>")]
    public GameObject[] Gun4Magazines;
    [Header("<-----Gun 4 Ammo------>")]
    public GameObject[] Gun4Ammos;
    [Header("<-----Gun 5 Assets------>")]

    [Header("<-----Gun 5 Scopes------>")]
    public GameObject[] Gun5Scopes;
    [Header("<-----Gun 5 Muzzles------>")]
    public GameObject[] Gun5Muzzles;
    [Header("<-----Gun 5 Magazines------>")]
    public GameObject[] Gun5Magazines;
    [Header("<-----Gun 5 Ammo------>")]
    public GameObject[] Gun5Ammos;
    [Header("<-----Gun 6 Assets------>")]

    [Header("<-----Gun 6 Scopes------>")]
    public GameObject[] Gun6Scopes;
    [Header("<-----Gun 6 Muzzles------>")]
    public GameObject[] Gun6Muzzles;
    [Header("<-----Gun 6 Magazines------>")]
    public GameObject[] Gun6Magazines;
    [Header("<-----Gun 6 Ammo------>")]
    public GameObject[] Gun6Ammos;
    [Header("<-----Gun 7 Assets------>")]

    [Header("<-----Gun 7 Scopes------>")]
    public GameObject[] Gun7Scopes;
    [Header("<-----Gun 7 Muzzles------>")]
    public GameObject[] Gun7Muzzles;
    [Header("<-----Gun 7 Magazines------>")]
    public GameObject[] Gun7Magazines;
    [Header("<-----Gun 7 Ammo------>")]
    public GameObject[] Gun7Ammos;
    #endregion
    
    /// <summary>
    /// ConfirmBuyPart instantiates this prefab instead of ClickSound when a purchase is confirmed.
    /// </summary>
    public GameObject SoundOfGunUpgrade;

}
