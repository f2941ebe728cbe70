using UnityEngine;
using System.Xml.Serialization;


public class Level27Work : MonoBehaviour
{
    public GameObject BlueShirt;
    public GameObject GreyShirt;
    public GameObject Black;
    public GameObject GreyGun1;
    public GameObject GreyGun2;
    public GameObject BlueGun1;
    public GameObject BlueGun2;
    public GameObject BlueMuzzle;
    public GameObject GreyMuzzle;
    public bool flag1;
    public bool flag2;   
    public float PlayerHealth = 100f;
    public bool DeadFlag = true;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("SetFlag",2.0f);    
    }
    void Update()
    {
        // When two enemies remain, everyone panics and shoots at the player once; the survivor's
        // own muzzle loop starts 1 s later, then 1 s more.
        if(flag1 && EnemyCounter.instance.TotalEnemies == 2)
        {
            flag1 = false;
            Invoke("DoAnimation",1.0f);
            mission_initial_work.instance.panic_fun();
            mission_initial_work.instance.shoot_at_player_fun_2();
        }
        // Gun.ShotResult == 4 suppresses failure; DeadFlag keeps FailFun3 from being called again on
        // later frames.
        if(DeadFlag && PlayerHealth <= 0f && Gun.ShotResult!=4)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
            DeadFlag = false;
        }
    }
    void SetFlag()
    {
        flag1 = true;
        flag2 = true;
    }

    void DoAnimation()
    {
        if(!GreyShirt)
        {

            Invoke("MuzzleOnBlue",1.0f);
        }
        if(!BlueShirt)
        {

            Invoke("MuzzleOnGrey",1.0f);
            
        }
    }

    /// <summary>
    /// Alternating loop: flash on and -15 health, flash off 0.2 s later, on again 1 s after that,
    /// so about 15 per 1.2 s. From 100 it takes 7 hits to reach -5.
    /// </summary>
    void MuzzleOnBlue()
    {
        // The loop ends for good once health is spent, the shooter is destroyed, or Gun.ShotResult
        // becomes 4, since neither half reschedules the other after that.
        if(PlayerHealth > 0f)
        {
            if(BlueShirt)
            {
            
                if(Gun.ShotResult!=4)
                {
                    BlueMuzzle.SetActive(true);
                    Invoke("BlueMuzzleOff",0.2f);
                    PlayerHealth -= 15f;
                }
            }

        }

    }

    void BlueMuzzleOff()
    {
        // The flash goes off in any case; only the next shot waits on health, shooter and ShotResult.
        if(BlueMuzzle)
            BlueMuzzle.SetActive(false);
        if(PlayerHealth > 0f)
        {
            if(BlueShirt)
            {
                if(Gun.ShotResult!=4)
                {
                    Invoke("MuzzleOnBlue",1.0f);
                }
            }

        }
    
    }

    void MuzzleOnGrey()
    {
        if(PlayerHealth > 0f)
        {
            if(GreyShirt)
            {

                if(Gun.ShotResult!=4)
                {
                    GreyMuzzle.SetActive(true);
                    Invoke("GreyMuzzleOff",0.2f);
                    PlayerHealth -= 15f;
                }
            }

        }
    }
    void GreyMuzzleOff()
    {
        // The flash goes off in any case; only the next shot waits on health, shooter and ShotResult.
        if(GreyMuzzle)
            GreyMuzzle.SetActive(false);
        if(PlayerHealth > 0f)
        {
            if(GreyShirt)
            {

                if(Gun.ShotResult!=4)
                {
                    Invoke("MuzzleOnGrey",1.0f);
                }
                 
            }

        }
    }
}
