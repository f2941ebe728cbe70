/*
 * Writes a level result to the shared "level_failed_complete" PlayerPrefs key from which of three
 * civilians has been destroyed, or writes "failed" when a "civil_enemy" enters the trigger. Losing
 * green completes the level, while losing red or blue fails it. Only the first result is written.
 */
using UnityEngine;

public class level_2_failed : MonoBehaviour
{
    public GameObject civil_red;
    public GameObject civil_blue;
    public GameObject civil_green;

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

            // The checks run red, then green, then blue. If several civilians are gone in the same
            // frame, the first matching check wins.
            if (civil_red == null && result_written == false)
            {
                // Clearing check and setting result_written together stops any second result being written
                // after the first.
                check = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil_red);
            }
            if (civil_green == null && result_written == false)
            {
                check = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");
                Destroy(civil_green);
            }
            if (civil_blue == null && result_written == false)
            {
                check = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil_blue);
            }
        }
    }
    /// <summary>
    /// This path sets result_written but leaves check true. The Update branches still test
    /// result_written, so they write nothing afterwards.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("civil_enemy") && result_written == false)
        {
            PlayerPrefs.SetString("level_failed_complete", "failed");
            result_written = true;
        }
    }
}
