using UnityEngine;

public class Level25Work : MonoBehaviour
{
    public GameObject BodyGuard;
    public GameObject ManWithJacket;

    public bool flag;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("SetFlag",2.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // Once one enemy is left, everyone runs and panics, and it fires once because flag is
        // cleared first.
        if (flag && EnemyCounter.instance.TotalEnemies == 1)
        {
            flag = false;
           mission_initial_work.instance.run_fun();
           mission_initial_work.instance.panic_fun();
            
        }   
    }
    void SetFlag()
    {
        flag = true;
    }
    void DoAnimation()
    {
    }
}
