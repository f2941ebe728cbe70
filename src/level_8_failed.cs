/*
 * Writes "complete" once civil is destroyed, or "failed" when an object tagged "helicoptor" enters
 * the trigger first.
 */
using UnityEngine;

public class level_8_failed : MonoBehaviour
{
    public GameObject civil;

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
            if (civil == null && result_written == false)
            {
                check = false;

                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");

            }
        }
    }
    void OnTriggerEnter(Collider col)
    {
        // Once either result is written, result_written blocks the other.
        if (col.gameObject.CompareTag("helicoptor")&&  result_written == false)
        {
            result_written = true;
            PlayerPrefs.SetString("level_failed_complete", "failed");
        }
    }
}
