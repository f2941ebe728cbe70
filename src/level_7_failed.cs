/*
 * Writes "complete" to the shared result key once, as soon as the civil object has been destroyed.
 */
using UnityEngine;

public class level_7_failed : MonoBehaviour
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
}
