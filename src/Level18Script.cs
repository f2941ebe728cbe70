using UnityEngine;

public class Level18Script : MonoBehaviour
{
    public GameObject RealTarget;
    public GameObject BriefCaseMan;

    public float Time;

    // Use this for initialization
    void Start()
    {
        // The "Time" field here shadows UnityEngine.Time inside this class, so Time.timeScale
        // could not be reached through that name.
        Invoke("DoAI", Time);
    }


    void DoAI()
    {
        // The scripted kill runs only if the target is alive, LevelAIScript on "Levels" is
        // disabled, and Gun.ShotResult is 0.
        if (RealTarget && !GameObject.Find("Levels").GetComponent<LevelAIScript>().enabled && Gun.ShotResult == 0)
        {
            RealTarget.transform.LookAt(BriefCaseMan.transform.position);
            RealTarget.GetComponent<Animator>().SetBool("Shoot", true);
            BriefCaseMan.GetComponent<Animator>().SetBool("Death", true);

            mission_initial_work.instance.run_fun(); 

            Invoke("DoFail", 2f);
        }
    }

    void DoFail()
    {
        // Gun.ShotResult is checked again because it may have changed during the two-second delay.
        if (Gun.ShotResult == 0)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }
    }
}
