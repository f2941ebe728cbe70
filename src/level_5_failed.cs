using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// deal_done and deal_pending are static, so their values carry over between loads of this level.
/// </summary>
public class level_5_failed : MonoBehaviour
{

    public GameObject civil1;
    public GameObject civil2;

    public static bool deal_done;
    public static bool deal_pending = true;
    bool result_written;
    void Start()
    {
        result_written = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Before the 10 s timer, only the deal_pending branch runs and any death fails the level.
        if (deal_done)
        {
            if (civil1 == null && result_written == false)
            {
                deal_done = false;
                deal_pending = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");
                Destroy(civil1);
            }
            // This branch leaves deal_done true, but result_written still blocks any later result.
            if (civil2 == null && result_written == false)
            {
                deal_pending = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil2);

            }
        }
        else if (deal_pending)
        {
            if (civil2 == null && result_written == false)
            {
                deal_pending = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil2);

            }
            if (civil1 == null && result_written == false)
            {
                deal_pending = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil1);
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        // Each Civilian entry starts another 10 s timer.
        if (col.gameObject.CompareTag("Civilian"))
        {
            StartCoroutine("Wait");
        }
    }

    IEnumerator Wait()
    {

        yield return new WaitForSeconds(10f);
        // After the wait, killing civil1 succeeds and the fallback branch is closed.
        deal_done = true;
        deal_pending = false;
    }
}
