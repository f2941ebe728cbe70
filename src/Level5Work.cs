/*
 * Makes the remaining enemies shoot back when one or two enemies are left. Every object tagged
 * Criminal then faces the player cube and plays its shooting animation, and the numbered enemy
 * guns are moved to their matching Gun Pos points. While Flag is down, PlayerHealth drains every
 * frame and muzzle flashes loop. At zero health, GameStat.MyFun5 is called once if FailFlag was
 * set.
 */
using UnityEngine;

public class Level5Work : MonoBehaviour
{

    public bool Flag;
    public bool FailFlag;
    public float PlayerHealth = 100;
    public bool PlayerDeadFlag = true;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Fires once when one or two enemies remain; the else branch arms Flag only outside that
        // range (before, and once no enemy is left, which ends the drain).
        if (EnemyCounter.instance.TotalEnemies < 3 && EnemyCounter.instance.TotalEnemies > 0 && Flag)
        {
            StartFiring1();
            Flag = false;
        }
        else if (!Flag && (EnemyCounter.instance.TotalEnemies >= 3 || EnemyCounter.instance.TotalEnemies <= 0))
        {
            Flag = true;
        }

        // The drain is per frame, not per second: at 0.2 a frame, 100 health lasts 500 frames,
        // about 8.3 seconds at 60 frames per second. It pauses on any frame where an object named
        // AS_Bullet 2(Clone) exists.
        if (!Flag) 
        {
            if (PlayerDeadFlag && GameObject.Find("AS_Bullet 2(Clone)") == null)
            {
                PlayerHealth -= 0.2f;
            } 
        }

        if (PlayerHealth <= 0)
        {
            PlayerDeadFlag = false;
        }

        if (!PlayerDeadFlag && FailFlag)
        {
            FailFlag = false;
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().MyFun5();
        }
    }

    void StartFiring1()
    {
        GameObject[] EnemiesObj;

        EnemiesObj = GameObject.FindGameObjectsWithTag("Criminal");

        for (int i = 0; i < EnemiesObj.Length; i++)
        {
            EnemiesObj[i].transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
            EnemiesObj[i].GetComponent<Animator>().SetBool("Shoot", true);
            // The i-th object returned by the tag search is paired with Enemy Gun i+1 and Gun Pos
            // i+1, so the first Criminal gets Enemy Gun1 and Gun Pos1.
            if (GameObject.Find("Enemy Gun" + (i + 1).ToString()) != null)
            {
                GameObject.Find("Enemy Gun" + (i + 1).ToString()).transform.position = GameObject.Find("Gun Pos" + (i + 1).ToString()).transform.position;
                GameObject.Find("Enemy Gun" + (i + 1).ToString()).transform.eulerAngles = GameObject.Find("Gun Pos" + (i + 1).ToString()).transform.eulerAngles;
            }
        }
        Invoke("OnMuzzle1", 1);
    }

    void OnMuzzle1()
    {
        if (GameObject.Find("Enemy Gun1"))
        {
            GameObject.Find("Enemy Gun1").transform.GetChild(0).gameObject.SetActive(true);
        }


        if (GameObject.Find("Enemy Gun2"))
        {
            GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject.SetActive(true);
        }

        if (GameObject.Find("Enemy Gun3"))
        {
            GameObject.Find("Enemy Gun3").transform.GetChild(0).gameObject.SetActive(true);
        }
        Invoke("OffMuzzle1", 0.15f);
    }

    void OffMuzzle1()
    {
        if (GameObject.Find("Enemy Gun1"))
        {
            GameObject.Find("Enemy Gun1").transform.GetChild(0).gameObject.SetActive(false);
        }

        if (GameObject.Find("Enemy Gun2"))
        {
            GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject.SetActive(false);
        }

        if (GameObject.Find("Enemy Gun3"))
        {
            GameObject.Find("Enemy Gun3").transform.GetChild(0).gameObject.SetActive(false);
        }

        // Each cycle is on for 0.15 s and off for 1 s, and it stops once health is no longer above
        // zero.
        if (PlayerHealth > 0)
        {
            Invoke("OnMuzzle1", 1);
        }
    }
}
