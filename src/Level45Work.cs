using UnityEngine;

/// <summary>
/// Scene script where the target shoots a civilian after Time seconds unless the player acted
/// first.
/// </summary>
public class Level45Work : MonoBehaviour
{
    public GameObject RealTarget, civilian_to_die;
    public float Time;

    // Use this for initialization
    void Start()
    {
        Invoke("DoAI", Time);
    }

    void DoAI()
    {
        // Runs only if the target lives, the Levels object's LevelAIScript is disabled, and
        // Gun.ShotResult is 0.
        if (RealTarget && !GameObject.Find("Levels").GetComponent<LevelAIScript>().enabled && Gun.ShotResult == 0)
        {
            print("455");

            GameStat.instance.fail_quick_responce_fun();

            RealTarget.transform.LookAt(civilian_to_die.transform.position);
            RealTarget.GetComponent<Animator>().SetBool("Run", false);
            RealTarget.GetComponent<Behaviour_AI>().halt_position_only();
            RealTarget.GetComponent<Animator>().SetBool("Fire", true);

            civilian_to_die.GetComponent<Animator>().SetBool("Run", false);
            civilian_to_die.GetComponent<Behaviour_AI>().halt_position_only();
            civilian_to_die.GetComponent<Animator>().SetBool("Death", true);

            // Fail follows two seconds later, and only if Gun.ShotResult is still 0.
            Invoke("DoFail", 2.0f);
        }
    }

    void DoFail()
    {
        if (Gun.ShotResult == 0)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }
    }
}
