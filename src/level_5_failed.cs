using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// check and check1 are static, so their values carry over between loads of this level.
/// </summary>
public class level_5_failed : MonoBehaviour
{

    public GameObject civil1;
    public GameObject civil2;

    public static bool check;
    public static bool check1 = true;
    bool temp;
    void Start()
    {
        temp = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Before the 10 s timer, only the check1 branch runs and any death fails the level.
        if (check)
        {
            if (civil1 == null && temp == false)
            {
                check = false;
                check1 = false;
                temp = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");
                Destroy(civil1);
            }
            // This branch leaves check true, but temp still blocks any later result.
            if (civil2 == null && temp == false)
            {
                check1 = false;
                temp = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil2);

            }
        }
        else if (check1)
        {
            if (civil2 == null && temp == false)
            {
                check1 = false;
                temp = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil2);

            }
            if (civil1 == null && temp == false)
            {
                check1 = false;
                temp = true;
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
        check = true;
        check1 = false;
    }
}
