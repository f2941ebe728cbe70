using UnityEngine;

/// <summary>
/// Level 8 succeeds when the target dies and fails when a helicoptor enters the trigger.
/// </summary>
public class level_8_failed : MonoBehaviour
{
    public GameObject civil;

    bool temp;
    bool check = true;
    void Start()
    {
        check = true;
        temp = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (check)
        {
            if (civil == null && temp == false)
            {
                check = false;

                temp = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");

            }
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("helicoptor")&&  temp == false)
        {
            temp = true;
            PlayerPrefs.SetString("level_failed_complete", "failed");
        }
    }
}
