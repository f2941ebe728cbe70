using UnityEngine;

public class
 Level12FailDueToLostTarget : MonoBehaviour
{

    public GameObject Door, CarPath, Target;

    public float Level12Time;

    // Use this for initialization
    void Start()
    {
        Invoke("StartEscape", Level12Time);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Start calls this after Level12Time seconds; it only starts the escape while the target still
    /// exists, so a target that has already been destroyed causes no fail.
    /// </summary>
    void StartEscape()
    {
        if (Target)
        {
            Door.GetComponent<TweenRotation>().enabled = true;
            Target.GetComponent<Animator>().SetBool("Entering Car", true);
            CarPath.SetActive(true);

            // The three-second delay gives the car-entry animation time to play before the door
            // closes and the fail check runs.
            Invoke("CloseDoorAndCheckFail", 3f);
        }
    }

    void CloseDoorAndCheckFail()
    {
        Door.GetComponent<TweenRotation>().enabled = true;
        Door.GetComponent<TweenRotation>().PlayReverse();

        // The fail only fires if the target still exists once the door has closed.
        if (Target)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }
    }
}
