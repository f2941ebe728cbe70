/*
 * Every frame, reads the stored "gun" and "level_complete" values and decides which of four stat
 * icons are visible, where they sit among the Pos1 to Pos4 slots, and which of child 1 or child 2
 * under each icon is switched on. With "gun" at 0 there is one block per level_complete value from
 * 0 to 16, each showing two or three icons and hiding the rest. With "gun" at 1 all four icons are
 * shown with child 1 lit. Other values of either key leave the icons as the previous frame left
 * them. A child is switched off only where a branch does so explicitly, so a child lit under one
 * setting stays lit if the values later change.
 */
using UnityEngine;

public class IconHandler : MonoBehaviour
{

    /// <summary>
    /// Each icon needs at least three children, since indices 1 and 2 are read; child 0 is never
    /// touched here.
    /// </summary>
    public GameObject ZoomIcon,MagazineIcon,RangeIcon,DamageIcon;
    /// <summary>
    /// Pos1 to Pos3 are used by the gun 0 layouts; Pos4 is read only in the gun 1 branch, where
    /// DamageIcon takes it.
    /// </summary>
    public Transform Pos1, Pos2, Pos3,Pos4;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes this branch.
        // The level blocks below are separate if statements rather than an else-if chain, but at
        // most one matches because they all compare the same stored value.
        if (PlayerPrefs.GetInt("gun") == 0)
        {
            // At level_complete 0, which is also the value when the key is unset, Damage goes in
            // slot 1 and Range in slot 2, both with child 1 lit.
            if (PlayerPrefs.GetInt("level_complete") == 0)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(1).gameObject.SetActive(true);

                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos2.position;
                RangeIcon.transform.GetChild(1).gameObject.SetActive(true);
                ZoomIcon.SetActive(false);
                MagazineIcon.SetActive(false);
            }

            // At 1 three icons are shown: Damage, Magazine and Zoom fill slots 1 to 3 in that
            // order, and Range is hidden.
            if (PlayerPrefs.GetInt("level_complete") == 1)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(1).gameObject.SetActive(true);

                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos2.position;
                MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);


                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos3.position;
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);


                RangeIcon.SetActive(false);
            }

            // At 2 only Damage and Zoom are shown, in slots 1 and 2.
            if (PlayerPrefs.GetInt("level_complete") == 2)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(1).gameObject.SetActive(true);

                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos2.position;
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);
                RangeIcon.SetActive(false);
                MagazineIcon.SetActive(false);
            }

            if (PlayerPrefs.GetInt("level_complete") == 3)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(1).gameObject.SetActive(true);

                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos2.position;
                MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);


                ZoomIcon.SetActive(false);
                RangeIcon.SetActive(false);
            }

            // At 4 Range shows child 2 in slot 2 and Magazine takes slot 1; Zoom and Damage are
            // hidden.
            if (PlayerPrefs.GetInt("level_complete") == 4)
            {
                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos2.position;
                RangeIcon.transform.GetChild(2).gameObject.SetActive(true);

                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos1.position;

                // A stored 1 lights child 1 and hides child 2; a 0, which is also the PlayerPrefs
                // default, lights child 2 and hides child 1.
                if (PlayerPrefs.GetInt("GunMagazine1") == 1)
                {
                    MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);
                    MagazineIcon.transform.GetChild(2).gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("GunMagazine1") == 0)
                {
                    MagazineIcon.transform.GetChild(2).gameObject.SetActive(true);
                    MagazineIcon.transform.GetChild(1).gameObject.SetActive(false);
                }


               
                ZoomIcon.SetActive(false);
                DamageIcon.SetActive(false);
            }

            // At 5, and likewise at 7, each icon shown lights child 2 instead of child 1; here
            // Damage takes slot 1 and Zoom slot 2.
            if (PlayerPrefs.GetInt("level_complete") == 5)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(2).gameObject.SetActive(true);

                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos2.position;
                ZoomIcon.transform.GetChild(2).gameObject.SetActive(true);
                RangeIcon.SetActive(false);
                MagazineIcon.SetActive(false);
            }

            // At 6 Zoom moves to slot 1 with child 2 lit, and Range takes slot 2 with its child
            // chosen by GunMuzzle1.
            if (PlayerPrefs.GetInt("level_complete") == 6)
            {
                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos1.position;
                ZoomIcon.transform.GetChild(2).gameObject.SetActive(true);

                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos2.position;

                // When "GunMuzzle1" is 1, child 1 is lit and child 2 hidden; when it is 0 or unset
                // child 2 is shown; other values leave them unchanged.
                if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
                {
                    RangeIcon.transform.GetChild(1).gameObject.SetActive(true);
                    RangeIcon.transform.GetChild(2).gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("GunMuzzle1") == 0)
                {
                    RangeIcon.transform.GetChild(2).gameObject.SetActive(true);
                }



                MagazineIcon.SetActive(false);
                DamageIcon.SetActive(false);
            }

            if(PlayerPrefs.GetInt("level_complete") == 7)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(2).gameObject.SetActive(true);

                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos2.position;
                RangeIcon.transform.GetChild(2).gameObject.SetActive(true);
                MagazineIcon.SetActive(false);
                
                ZoomIcon.SetActive(false);
            }

            // At 8 Damage sits in slot 1 while Zoom and Magazine take slots 2 and 3; Damage's lit
            // child comes from GunAmmo1.
            if (PlayerPrefs.GetInt("level_complete") == 8)
            {
                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos2.position;
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);

                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos3.position;
                MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);

                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position; 

                // A GunAmmo1 of exactly 1 lights child 1 and hides child 2; 0 or an unset key
                // lights child 2 only; any other value, such as 2, changes neither child.
                if(PlayerPrefs.GetInt("GunAmmo1") == 1)
                {
                    DamageIcon.transform.GetChild(1).gameObject.SetActive(true);
                    DamageIcon.transform.GetChild(2).gameObject.SetActive(false);
                }
                else if(PlayerPrefs.GetInt("GunAmmo1") == 0)
                {
                    DamageIcon.transform.GetChild(2).gameObject.SetActive(true);
                }



                RangeIcon.SetActive(false);
            }


            // At 9 Damage, Magazine and Range fill slots 1, 2 and 3, with Range in slot 3 rather
            // than its usual slot 2.
            if (PlayerPrefs.GetInt("level_complete") == 9)
            {
                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos3.position;
                RangeIcon.transform.GetChild(1).gameObject.SetActive(true);

                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos2.position;
                MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);

                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(1).gameObject.SetActive(true);

                ZoomIcon.SetActive(false);
            }

            // At 10 Zoom takes slot 1 and Range slot 2; Magazine and Damage are hidden.
            if (PlayerPrefs.GetInt("level_complete") == 10)
            {
                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos2.position;
                RangeIcon.transform.GetChild(1).gameObject.SetActive(true);

                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos1.position;

                // GunScope1 is tested against a threshold. A value of 2 or more lights child 1 and
                // hides child 2, while anything below 2, including an unset key, lights child 2
                // without hiding child 1. The two conditions cover every integer, so one of them
                // always runs.
                if (PlayerPrefs.GetInt("GunScope1") > 1)
                {
                    ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);
                    ZoomIcon.transform.GetChild(2).gameObject.SetActive(false); 
                }
                else if(PlayerPrefs.GetInt("GunScope1") < 2)
                {
                    ZoomIcon.transform.GetChild(2).gameObject.SetActive(true);
                }



                MagazineIcon.SetActive(false);
                DamageIcon.SetActive(false);
            }

            // Levels 11 and 13 match levels 2 and 3, showing Damage in slot 1 with Zoom or
            // Magazine in slot 2, all with child 1 lit.
            if (PlayerPrefs.GetInt("level_complete") == 11)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(1).gameObject.SetActive(true);

                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos2.position;
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);

                RangeIcon.SetActive(false);
                MagazineIcon.SetActive(false);
            }

            // At 12 Magazine takes slot 1 with its child chosen below, and Range takes slot 2 with
            // child 1 lit.
            if (PlayerPrefs.GetInt("level_complete") == 12)
            {
                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos2.position;
                RangeIcon.transform.GetChild(1).gameObject.SetActive(true);


                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos1.position;

                // GunMagazine1 uses the same threshold here, whereas level 4 tests it for exactly
                // 1 or 0; a stored 1 therefore lights child 1 at level 4 but child 2 at level 12.
                if (PlayerPrefs.GetInt("GunMagazine1") > 1)
                {
                    MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);
                    MagazineIcon.transform.GetChild(2).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("GunMagazine1") < 2)
                {
                    MagazineIcon.transform.GetChild(2).gameObject.SetActive(true);
                }




                ZoomIcon.SetActive(false);
                DamageIcon.SetActive(false);
            }

            if (PlayerPrefs.GetInt("level_complete") == 13)
            {
                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;
                DamageIcon.transform.GetChild(1).gameObject.SetActive(true);

                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos2.position;
                MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);

                ZoomIcon.SetActive(false);
                RangeIcon.SetActive(false);
            }

            if (PlayerPrefs.GetInt("level_complete") == 14)
            {
                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos1.position;
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);

                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos2.position;

   

                // GunMuzzle1 likewise switches at 2 here, unlike the exact 1 or 0 test at level 6:
                // a stored 2 lights child 1 here but leaves both children unchanged at level 6.
                if (PlayerPrefs.GetInt("GunMuzzle1") > 1)
                {
                    RangeIcon.transform.GetChild(1).gameObject.SetActive(true);
                    RangeIcon.transform.GetChild(2).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("GunMuzzle1") < 2)
                {
                    RangeIcon.transform.GetChild(2).gameObject.SetActive(true);
                }

                MagazineIcon.SetActive(false);
                DamageIcon.SetActive(false);
            }

            // This block switches DamageIcon off too, so one shown earlier does not stay at the
            // magazine's slot.
            if (PlayerPrefs.GetInt("level_complete") == 15)
            {
                MagazineIcon.SetActive(true);
                MagazineIcon.transform.position = Pos1.position;
                MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);


                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos2.position;
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);

                RangeIcon.SetActive(false);
                DamageIcon.SetActive(false);
            }

            if (PlayerPrefs.GetInt("level_complete") == 16)
            {
                ZoomIcon.SetActive(true);
                ZoomIcon.transform.position = Pos2.position;
                ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);

                RangeIcon.SetActive(true);
                RangeIcon.transform.position = Pos3.position;
                RangeIcon.transform.GetChild(1).gameObject.SetActive(true);

                DamageIcon.SetActive(true);
                DamageIcon.transform.position = Pos1.position;

                // At 16 GunAmmo1 follows the same threshold, so a stored 1 lights child 2 here but
                // child 1 at level 8.
                if (PlayerPrefs.GetInt("GunAmmo1") > 1)
                {
                    DamageIcon.transform.GetChild(1).gameObject.SetActive(true);
                    DamageIcon.transform.GetChild(2).gameObject.SetActive(false);

                }
                else if (PlayerPrefs.GetInt("GunAmmo1") < 2)
                {
                    DamageIcon.transform.GetChild(2).gameObject.SetActive(true);
                }

                MagazineIcon.SetActive(false);
            }
        }

        else if (PlayerPrefs.GetInt("gun") == 1)
        {
            // For gun 1 the layout ignores level_complete and shows all four icons, with Zoom,
            // Magazine, Range and Damage in slots 1 to 4, each with child 1 lit.
            ZoomIcon.SetActive(true);
            ZoomIcon.transform.position = Pos1.position;
            ZoomIcon.transform.GetChild(1).gameObject.SetActive(true);

            MagazineIcon.SetActive(true);
            MagazineIcon.transform.position = Pos2.position;
            MagazineIcon.transform.GetChild(1).gameObject.SetActive(true);

            RangeIcon.SetActive(true);
            RangeIcon.transform.position = Pos3.position;
            RangeIcon.transform.GetChild(1).gameObject.SetActive(true);

            DamageIcon.SetActive(true);
            DamageIcon.transform.position = Pos4.position;
            DamageIcon.transform.GetChild(1).gameObject.SetActive(true);
        }


    }

}
