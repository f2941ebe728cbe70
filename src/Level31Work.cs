using UnityEngine;
using System.Xml.Serialization;

public class Level31Work : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        // Timeout is 120 s plus 10 s: failure needs Gun.ShotResult to still be 0 at both checks.
        Invoke("ScheduleFailure",120.0f);
    }

    void ScheduleFailure()
    {
        if(Gun.ShotResult == 0)
        {
            Invoke("Failure",10.0f);
        }
    }
    void Failure()
    {
        if(Gun.ShotResult == 0)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }
    }
    
}
