/*
 * Two seconds after Start, Update waits for the enemy count to reach exactly 3 and then calls
 * run_fun on the mission script once; clearing flag stops the call repeating while the count stays
 * at 3.
 */
using UnityEngine;

public class Level24Work : MonoBehaviour
{
    public GameObject Cap;
    public GameObject Green;
    public GameObject Grey;
    public GameObject Red;

    public GameObject PathForCap;
    public GameObject PathForGreen;
    public GameObject PathForGrey;
    public GameObject PathForRed;

    public bool flag;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("SetFlag",2.0f);
    }

    // Update is called once per frame
    void Update()
    {
         if (flag && EnemyCounter.instance.TotalEnemies == 3)
        {
            flag = false;
            mission_initial_work.instance.run_fun();
            
        }   
    }
    void SetFlag()
    {
        flag = true;
    }
    void MakeRun()
    {
    }
    void DoAnimation()
    {
    }

}
