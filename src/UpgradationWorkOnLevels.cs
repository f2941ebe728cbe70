/*
 * Configures the level's scope view from saved progress in PlayerPrefs. At start it caps the zoom
 * Slider's maximum. During the three tutorial levels the cap grows with how many tutorials are
 * done. Once the third is done, the cap depends on the chosen gun and, for the first gun, its
 * scope upgrade, and RedDot is shown. One second later it shows as many bullet icons on the
 * level_loading script's ammo_white array as the saved bullet count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class UpgradationWorkOnLevels : MonoBehaviour
{
  public GameObject[] Guns;

  /// <summary>
  /// Needs a Slider component, which Start reads on every matching branch.
  /// </summary>
  public GameObject ZoomSlider;

  public GameObject RedDot;
  public GameObject Gun1Scope1, Gun1Scope2, Gun1Scope3, Gun1Scope4;
  public GameObject Gun2Scope1, Gun2Scope2, Gun2Scope3, Gun2Scope4;
  public GameObject Gun3Scope1, Gun3Scope2, Gun3Scope3, Gun3Scope4;
  public GameObject Gun4Scope1, Gun4Scope2, Gun4Scope3, Gun4Scope4;

  [Header("<-----Gun 1 Parts------>")]
  public GameObject[] Gun1Scopes;
  public GameObject[] Gun1Muzzles;
  public GameObject[] Gun1Magazines;


  [Header("<-----Gun 2 Parts------>")]
  public GameObject[] Gun2Scopes;
  public GameObject[] Gun2Muzzles;
  public GameObject[] Gun2Magazines;

  [Header("<-----Gun 3 Parts------>")]
  public GameObject[] Gun3Scopes;
  public GameObject[] Gun3Muzzles;
  public GameObject[] Gun3Magazines;

  [Header("<-----Gun 4 Parts------>")]
  public GameObject[] Gun4Scopes;
  public GameObject[] Gun4Muzzles;
  public GameObject[] Gun4Magazines;
  /// <summary>
  /// Must be assigned before BulletCountWork runs one second after Start.
  /// </summary>
  public level_loading Scr;
  public GameObject BulletImage;


    public GameObject RangeCubeLevel7;
    public GameObject RangeCubeLevel15;

    public GameObject Level10Enemy1;
    public GameObject Level10Enemy2;

    public GameObject Level17Enemy1;
    public GameObject Level17Enemy2;
    private void Start()
    {
      // Invoked by name string, so renaming BulletCountWork silently stops the icon update.
      Invoke("BulletCountWork", 1f);
      
      // A missing key reads as 0, so a fresh install takes the tutorial branch; Tutorial_lvl3
      // values other than 0 or 1 match neither branch.
      if (PlayerPrefs.GetInt("Tutorial_lvl3") == 0)
        {
            // The zoom cap tracks tutorial progress: none done gives 1, the first gives 2, the
            // first two give 3.
            if (PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
            {
              ZoomSlider.GetComponent<Slider>().maxValue = 1;
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl1") == 1 && PlayerPrefs.GetInt("Tutorial_lvl2") == 0)
            {
                ZoomSlider.GetComponent<Slider>().maxValue = 2;
             
            }
            else if (PlayerPrefs.GetInt("Tutorial_lvl1") == 1 && PlayerPrefs.GetInt("Tutorial_lvl2") == 1 && PlayerPrefs.GetInt("Tutorial_lvl3") == 0)
            {
                    ZoomSlider.GetComponent<Slider>().maxValue = 3;

            }

        }
       //from here main game starts
        else if (PlayerPrefs.GetInt("Tutorial_lvl3") == 1)
        {
            
            // In the main game, the first gun's cap comes from GunScope1: 0 or 1 gives 3 whatever
            // level_num is, 2 gives 4 and 3 gives 5. Gun 1 gives 5 and gun 2 gives 7. Any other
            // stored value leaves the Slider's maximum as it was and RedDot untouched.
            if (PlayerPrefs.GetInt("gun")==0)
            {
                if (PlayerPrefs.GetInt("GunScope1") == 0)
                    {
                       
                        ZoomSlider.GetComponent<Slider>().maxValue = 3;
                        RedDot.SetActive(true);

                    }
                 else if (PlayerPrefs.GetInt("GunScope1") == 1 && PlayerPrefs.GetInt("level_num") < 10)
                    {
                       

                       ZoomSlider.GetComponent<Slider>().maxValue=3;
                        RedDot.SetActive(true);
                    }
                else if (PlayerPrefs.GetInt("GunScope1") == 1 && PlayerPrefs.GetInt("level_num") >= 10)
                {
                 
                    ZoomSlider.GetComponent<Slider>().maxValue = 3;
                    RedDot.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("GunScope1") == 2)
                    {
                              

                        ZoomSlider.GetComponent<Slider>().maxValue = 4;
                        RedDot.SetActive(true);
                    }
                    else if (PlayerPrefs.GetInt("GunScope1") == 3)
                    {
                        
                        ZoomSlider.GetComponent<Slider>().maxValue = 5;
                        RedDot.SetActive(true);
                    }


            }
            else if (PlayerPrefs.GetInt("gun") == 1)
            {
                  ZoomSlider.GetComponent<Slider>().maxValue = 5;
                RedDot.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("gun") == 2)
            {
                ZoomSlider.GetComponent<Slider>().maxValue = 7;
                RedDot.SetActive(true);
            }
        }
    }


    void BulletCountWork()
    {
        // As many icons as the magazine holds, as level_loading.wait_for_bullets refills them.
        for (int i = 0; i < Scr.ammo_white.Length; i++)
        {
            // NumOfBullets sets how many leading icons show: with 8 icons and 5 bullets, indices 0
            // to 4 show and 5 to 7 hide, and 0 hides all.
            Scr.ammo_white[i].SetActive(i < PlayerPrefs.GetInt("NumOfBullets"));
        }
    }
}
