using UnityEngine;

/// <summary>
/// Level 20 succeeds only once all three civilians are destroyed.
/// </summary>
public class level_20_failed : MonoBehaviour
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
            // All three must be gone in the same check; losing one or two writes nothing.
            if (civil_green == null && civil_red == null && civil_blue == null && result_written == false)
            {
                result_written = true;
                check = false;
                PlayerPrefs.SetString("level_failed_complete", "complete");
                Destroy(civil_green);
            }

        }
    }
    void OnTriggerEnter(Collider col)
    {
        // Reaching the trigger first fails the level; result_written blocks a later success from overwriting
        // it.
        if (col.gameObject.CompareTag("civil_enemy") && result_written == false)
        {
            result_written = true;
            PlayerPrefs.SetString("level_failed_complete", "failed");
        }
    }
}
