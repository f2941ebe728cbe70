/*
 * Drives a wave level and, every frame, shows the stored total_score on the briefing score text.
 * Once the enemy count falls to seven or fewer, it sends three groups of assassins running one
 * after another. When no enemy is left, it halts every assassin still present. Both triggers are
 * one-shot flags that SetFlag arms one second after start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level41Work : MonoBehaviour
{
    public GameObject WhiteAssasin1, WhiteAssasin2, BlackAssasin1, BlackAssasin2;
    GameObject dummy, dummy2;
    public GameObject WhiteAssasin3, WhiteAssasin4, WhiteAssasin5, BlackAssasin3, BlackAssasin4, BlackAssasin5;
    // Use this for initialization
    void Start()
    {
        // Until SetFlag runs, both flags are false unless set in the Inspector, so neither trigger
        // can fire in the first second.
        Invoke("SetFlag", 1f);
    }

    public bool flag, death_flag;
    // Update is called once per frame
    void Update ()
    {
        mission_briefing_script.instance.score_text.GetComponent<Text>().enabled = true;
        // The score is read from PlayerPrefs each frame, so a change made elsewhere shows on the
        // next frame.
        mission_briefing_script.instance.score_text.text = "得分 " + PlayerPrefs.GetInt("total_score");

        if (flag && EnemyCounter.instance.TotalEnemies <= 7)
        {
            flag = false;
            // If the count drops to 7 at time t, the first group runs at t+1, the second at t+3
            // and the third at t+8.
            Invoke("StartRun", 1f);
        }

        if (death_flag && EnemyCounter.instance.TotalEnemies <= 0)
        {
            death_flag = false;
            Invoke("StopRun", 0.1f);
        }

    }

    void SetFlag()
    {
        flag = true;
        death_flag = true;
    }

    void StartRun()
    {
        // Each reference is tested first so that destroyed or unassigned assassins are skipped.
        if (WhiteAssasin1)
        WhiteAssasin1.GetComponent<Behaviour_AI>().run_fun();
        if (WhiteAssasin2)
        WhiteAssasin2.GetComponent<Behaviour_AI>().run_fun();
        if (BlackAssasin1)
        BlackAssasin1.GetComponent<Behaviour_AI>().run_fun();
        if (BlackAssasin2)
        BlackAssasin2.GetComponent<Behaviour_AI>().run_fun();
        Invoke("StartSecondRun", 2f);
    }

    void StartSecondRun()
    {
        if (WhiteAssasin3)
        WhiteAssasin3.GetComponent<Behaviour_AI>().run_fun();
        if (WhiteAssasin4)
            WhiteAssasin4.GetComponent<Behaviour_AI>().run_fun();
        if (WhiteAssasin5)
            WhiteAssasin5.GetComponent<Behaviour_AI>().run_fun();
        Invoke("StartThirdRun", 5f);
    }

    void StartThirdRun()
    {
        if (BlackAssasin3)
            BlackAssasin3.GetComponent<Behaviour_AI>().run_fun();
        if (BlackAssasin4)
            BlackAssasin4.GetComponent<Behaviour_AI>().run_fun();
        if (BlackAssasin5)
            BlackAssasin5.GetComponent<Behaviour_AI>().run_fun();
    }

    /// <summary>
    /// Calls halt_every_one on each surviving assassin of all three groups.
    /// </summary>
    void StopRun()
    {
        if (WhiteAssasin1)
        WhiteAssasin1.GetComponent<Behaviour_AI>().halt_every_one();
        if (WhiteAssasin2)
        WhiteAssasin2.GetComponent<Behaviour_AI>().halt_every_one();
        if (BlackAssasin1)
        BlackAssasin1.GetComponent<Behaviour_AI>().halt_every_one();
        if (BlackAssasin2)
        BlackAssasin2.GetComponent<Behaviour_AI>().halt_every_one();

        if (WhiteAssasin3)
            WhiteAssasin3.GetComponent<Behaviour_AI>().halt_every_one();
        if (WhiteAssasin4)
            WhiteAssasin4.GetComponent<Behaviour_AI>().halt_every_one();
        if (WhiteAssasin5)
            WhiteAssasin5.GetComponent<Behaviour_AI>().halt_every_one();

        if (BlackAssasin3)
            BlackAssasin3.GetComponent<Behaviour_AI>().halt_every_one();
        if (BlackAssasin4)
            BlackAssasin4.GetComponent<Behaviour_AI>().halt_every_one();
        if (BlackAssasin5)
            BlackAssasin5.GetComponent<Behaviour_AI>().halt_every_one();
    }
}
