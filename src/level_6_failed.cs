/*
 * Watches two sets of red, green and blue civilians and writes "complete" or "failed" once to the
 * shared result key.
 */
using UnityEngine;

public class level_6_failed : MonoBehaviour
{
    public GameObject civil_red;
    public GameObject civil_blue;
    public GameObject civil_green;

    public GameObject civil_red1;
    public GameObject civil_blue1;
    public GameObject civil_green1;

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

            // && binds tighter than ||, so a null civil_red matches even after result_written is set.
            if (civil_red == null || civil_red1 == null && result_written == false)
            {
                check = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
            }
            if (civil_green == null || civil_green1 == null && result_written == false)
            {
                check = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
            }
            // Both blue civilians must be gone. The complete result is written only while
            // result_written is false, so a failed result already written in the same frame by the
            // checks above stands.
            if (civil_blue == null && civil_blue1 == null && result_written == false)
            {
                check = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");
            }
        }
    }
    void OnTriggerEnter(Collider col)
    {
    }
}
