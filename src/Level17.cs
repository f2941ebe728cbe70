/*
 * Runs a timed scene. Start hides the red image, stops the four tyre rotators and swaps the
 * briefing text, then the door opens at 1.5 seconds and Target1 appears. At 4.5 seconds Target1 is
 * replaced by Target1_2 and Target2 appears, and at 7.5 seconds Target2 is replaced by Target2_2.
 */
using UnityEngine;

public class Level17 : MonoBehaviour
{

    public GameObject Smoke;
    public GameObject Tyre;
    public GameObject Target1, Target2, Target1_2, Target2_2;
    public GameObject Door;
    public GameObject Path;

    public GameObject RedImage;

    // Use this for initialization
    void Start()
    {
        RedImage.SetActive(false);
        // Tyre needs at least four children, each carrying RotateTyre.
        Tyre.transform.GetChild(0).gameObject.GetComponent<RotateTyre>().enabled = false;
        Tyre.transform.GetChild(1).gameObject.GetComponent<RotateTyre>().enabled = false;
        Tyre.transform.GetChild(2).gameObject.GetComponent<RotateTyre>().enabled = false;
        Tyre.transform.GetChild(3).gameObject.GetComponent<RotateTyre>().enabled = false;

        hint_text();

        Invoke("DoorOpen", 1.5f);

    }

    public void hint_text()
    {
        mission_briefing_script.instance.TargetText.SetActive(false);
        level_loading.instance.level17_text.SetActive(true);
    }

    void DoorOpen()
    {
        Door.GetComponent<TweenRotation>().enabled = true;
        Target1.SetActive(true);
        Invoke("SwapFirstTarget", 3f);
    }

    void SwapFirstTarget()
    {
        Target1.SetActive(false);
        Target1_2.SetActive(true);

        Target2.SetActive(true);
        Invoke("SwapSecondTarget", 3f);
    }

    void SwapSecondTarget()
    {
        Target2.SetActive(false);
        Target2_2.SetActive(true);
    }


}
