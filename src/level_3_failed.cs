/*
 * Writes "complete" when civil_cap is destroyed and "failed" when civil_beg is destroyed, once
 * only.
 */
using UnityEngine;

public class level_3_failed : MonoBehaviour
{
    public GameObject civil_cap;
    public GameObject civil_beg;

   
    bool result_written;
    bool check = true;
    void Start()
    {
        check = true;
        result_written = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (check)
        {


            // The cap check runs first, so if both are gone in the same frame the level counts as
            // complete.
            if (civil_cap == null && result_written == false)
            {
                result_written = true;
                check = false;
                PlayerPrefs.SetString("level_failed_complete", "complete");
            }

            if (civil_beg == null && result_written == false)
            {
                result_written = true;
                check = false;
                PlayerPrefs.SetString("level_failed_complete", "failed");
            }
        }
    }
}
