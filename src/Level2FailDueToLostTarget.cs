/*
 * Counts down FailureTime seconds from Start, then fails the level through GameStat if the target
 * still exists and no result has been decided. A warning image is shown at one third of that time,
 * so a FailureTime of 30 gives the warning at 10 seconds.
 */
using UnityEngine;

public class Level2FailDueToLostTarget : MonoBehaviour
{
    public float FailureTime;

    public GameObject Target;

    public GameObject WarningImage; 

    // Use this for initialization

    void Start()
    {
        Invoke("FailOnTimeout", FailureTime);
        Invoke("ShowWarning", FailureTime / 3);
        // GameObject.Find only returns active objects, so if "Warning Image" is inactive or absent
        // the field becomes null and ShowWarning does nothing; this replaces any value set in the
        // Inspector.
        WarningImage = GameObject.Find("Warning Image");
        
    }

    void FailOnTimeout()
    {
        // Any exception in either check is caught and ignored, so a missing object quietly ends
        // the remaining steps.
        try
        {
            if (Target != null && !GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailPanel.activeInHierarchy && Gun.Active == true && Gun.MissionDecided == 0)
            {
                GameStat.instance.FailFun2_new();
                print("wow");
            }
            // On the level stored as 9 with Gun.ShotResult at 0, the fail check is followed by this
            // scripted scene.
            if (Gun.ShotResult == 0 && PlayerPrefs.GetInt("level_num") == 9)
            {
                if (GameObject.Find("Old man Level 10"))
                {
                    GameObject.Find("Old man Level 10").GetComponent<Animator>().SetBool("Die", true);
                }

                if (GameObject.Find("Cap Target Grey Level 10"))
                {
                    GameObject.Find("Cap Target Grey Level 10").GetComponent<Animator>().SetBool("Run", true);
                    GameObject PathsRun = GameObject.Find("Paths Run");
                    PathsRun.transform.GetChild(0).gameObject.SetActive(true);

                }
            }

        }
        catch (System.Exception)
        {

        }
    }

    void ShowWarning()
    {
        // Levels stored as 9, 13 and 16 never show the warning.
        if (PlayerPrefs.GetInt("level_num") != 16 && PlayerPrefs.GetInt("level_num") != 13 && PlayerPrefs.GetInt("level_num") != 9)
        {
            if (WarningImage != null)
            {
                WarningImage.SetActive(true);
            }
        }
    }
}
