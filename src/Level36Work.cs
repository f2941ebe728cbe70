/*
 * Runs a level countdown shown as m:ss on a UI text. myFun takes one second off time per call and
 * schedules itself again while enemies remain and TimeFlag is set. Update redraws the text each
 * frame and calls GameStat.FailFun5 once when time reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level36Work : MonoBehaviour
{
    public GameObject Timer;
    int minutes;
    int seconds;
    public int time = 60;                              //Please set time in seconds
    public Text timeText;
    public bool TimeFlag;
    // Use this for initialization
    void Awake ()
    {
        Timer = GameObject.Find("CF2-FPP-Rig/CF2-Canvas/CF2-Panel").transform.GetChild(11).gameObject;
        Timer.SetActive(true);                                 //Turn the Timer on......
    }



    void Start()
    {
        Invoke("myFun", 1f);

    }

    public bool flag = true;

    // Update is called once per frame
    void Update()
    {
        if (time <= 0 && TimeFlag)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun5();
            TimeFlag = false;
        }

        if (flag && EnemyCounter.instance.TotalEnemies == 3)
        {
            flag = false;
            DoAnimation();
        }

        // For time 65, minutes is 1 and seconds 5, so the single-digit branch pads the text to
        // "1:05".
        minutes = time / 60;
        seconds = time % 60;
        if (seconds >= 0 && seconds < 10)
            Timer.transform.GetChild(0).gameObject.GetComponent<Text>().text = minutes.ToString() + ":0" + seconds.ToString();
        else
            Timer.transform.GetChild(0).gameObject.GetComponent<Text>().text = minutes.ToString() + ":" + seconds.ToString();
    }

    void DoAnimation()
    {
    }

    public void myFun()
    {
        if (EnemyCounter.instance.TotalEnemies != 0)
        {
            // If TimeFlag is false or no enemy remains when myFun runs, the chain is not scheduled
            // again and nothing in this class restarts it.
            if (TimeFlag)
            {
                time = time - 1;
                Invoke("myFun", 1f);
            }
        }
    }


}
