/*
 * Makes the last enemy's side shoot back: when exactly one enemy is left, every Criminal faces the
 * player and shoots, Enemy Gun3 and Enemy Gun2 are moved to their Gun Pos points, and a
 * muzzle-flash loop starts. Once Flag drops it is never raised again here, so the trigger fires at
 * most once. The health drain and the MyFun5 fail call also both need Gun.Active to be true.
 */
using UnityEngine;

public class Level9Work : MonoBehaviour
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
        if (EnemyCounter.instance.TotalEnemies == 1 && Flag)
        {
            StartFiring1();
            Flag = false;
        }

        // Flag starts false unless set in the Inspector, and in that case the drain begins from
        // the first frame without StartFiring1 having run.
        if (!Flag)
        {
            if (PlayerDeadFlag && Gun.Active)
            {
                if (GameObject.Find("AS_Bullet 2(Clone)") == null)
                {
                    // At 0.2 a frame, 100 health lasts 500 frames while Gun.Active holds and no
                    // AS_Bullet 2(Clone) object exists.
                    PlayerHealth -= 0.2f;
                }
            } 
        }

        if (PlayerHealth <= 0)
        {
            PlayerDeadFlag = false;
        }

        if (!PlayerDeadFlag && FailFlag && Gun.Active)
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
            // Both guns are placed on every pass of the loop whatever i is, so the result is the
            // same for one Criminal or many. Enemy Gun1 is not moved, but its muzzle still
            // flashes.
            if (GameObject.Find("Enemy Gun3"))
            {
                GameObject.Find("Enemy Gun3").transform.position = GameObject.Find("Gun Pos3").transform.position;
                GameObject.Find("Enemy Gun3").transform.eulerAngles = GameObject.Find("Gun Pos3").transform.eulerAngles;
            }

            if (GameObject.Find("Enemy Gun2"))
            {
                GameObject.Find("Enemy Gun2").transform.position = GameObject.Find("Gun Pos2").transform.position;
                GameObject.Find("Enemy Gun2").transform.eulerAngles = GameObject.Find("Gun Pos2").transform.eulerAngles;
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

        if (PlayerHealth > 0)
        {
            Invoke("OnMuzzle1", 1);
        }
    }
}
