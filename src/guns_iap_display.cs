/*
 * Shows a shop panel's gun offers by level: each enable counts the opening, hides all six offers,
 * then at level 6 shows offers for Gun2 to Gun4, and at level 11 for Gun5 to Gun7, whose saved
 * value is still 0. The grid's constraint count is set to how many are shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class guns_iap_display : MonoBehaviour
{
    public GameObject[] iap_offers;
    public   int num_of_offers;
    public int num_of_guns;
    public GameObject contnt_grid;

    void OnEnable()
    {
        // Reset here because the field keeps its value from the previous enable.
        num_of_offers = 0;
        hide_all_guns();

        PlayerPrefs.SetInt("opened_iap_panel", (PlayerPrefs.GetInt("opened_iap_panel") + 1 ));

        if (PlayerPrefs.GetInt("level_num") == 6)
        {
            for (int i = 1; i <= 3; i++)
            {
                // Index i reads key Gun(i+1) and shows slot i-1; with only Gun3 owned at level 6,
                // the count is 2 and slots 0 and 2 appear.
                if (PlayerPrefs.GetInt("Gun" + (i + 1)) == 0)
                {
                    num_of_offers++;
                }
                print(i + "plus6");
            }
            contnt_grid.GetComponent<GridLayoutGroup>().constraintCount = num_of_offers;
            display_first_three();
        }
        if (PlayerPrefs.GetInt("level_num") == 11)
        {
            for (int i = 4; i <= 6; i++)
            {
                if (PlayerPrefs.GetInt("Gun" + (i + 1)) == 0)
                {
                    num_of_offers++;
                    print(i + " plus11" + num_of_offers);
                }
            }
            contnt_grid.GetComponent<GridLayoutGroup>().constraintCount = num_of_offers;

            display_last_three();
        }

      
    }

    void hide_all_guns()
    {
        // iap_offers must hold at least six entries.
        for (int i = 0; i < 6; i++)
        {
            iap_offers[i].SetActive(false);
        }
    }

    void display_first_three()
    {
        for (int i = 1; i <= 3; i++)
        {
            if (PlayerPrefs.GetInt("Gun" + (i + 1)) == 0)
            {

                iap_offers[i - 1].SetActive(true);

            }
        }
    }

    void display_last_three()
    {
        for (int i = 4; i <= 6; i++)
        {
            if (PlayerPrefs.GetInt("Gun" + (i + 1)) == 0)
            {

                iap_offers[i - 1].SetActive(true);

            }
        }
    }
}
