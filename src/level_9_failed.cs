/*
 * Completes the level when both soldiers are destroyed, and fails it when a "Civilian" reaches the
 * trigger first. Only the first result is written.
 */
using UnityEngine;

public class level_9_failed : MonoBehaviour
{
    public GameObject soldier_1;
    public GameObject soldier_2;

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
            if (soldier_1 == null && soldier_2 == null && result_written == false)
            {
                result_written = true;
                check = false;
                PlayerPrefs.SetString("level_failed_complete", "complete");
            }
        }
    }
    void OnTriggerEnter(Collider col)
    {
        // Unlike the Update path, this path leaves check true, but result_written still stops any
        // later result.
        if (col.gameObject.CompareTag("Civilian") && result_written == false)
        {
            result_written = true;
            PlayerPrefs.SetString("level_failed_complete", "failed");
        }
    }
}
