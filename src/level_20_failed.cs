using UnityEngine;

/// <summary>
/// Level 20 succeeds only once all three civilians are destroyed.
/// </summary>
public class level_20_failed : MonoBehaviour
{
    public GameObject civil_red;
    public GameObject civil_blue;
    public GameObject civil_green;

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
            // All three must be gone in the same check; losing one or two writes nothing.
            if (civil_green == null && civil_red == null && civil_blue == null && temp == false)
            {
                temp = true;
                check = false;
                PlayerPrefs.SetString("level_failed_complete", "complete");
                Destroy(civil_green);
            }

        }
    }
    void OnTriggerEnter(Collider col)
    {
        // Reaching the trigger first fails the level; temp blocks a later success from overwriting
        // it.
        if (col.gameObject.CompareTag("civil_enemy") && temp == false)
        {
            temp = true;
            PlayerPrefs.SetString("level_failed_complete", "failed");
        }
    }
}
