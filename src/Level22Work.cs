/*
 * Runs a timed sequence. After TimeToEnableCar the car appears, and TimeToEnableTarget later
 * EnableTarget waits 2 s more before halting the car. The target is then shown at +1 s and starts
 * walking at +2 s, and the car restarts 2 s after that. Other scripts reach this object through
 * the static instance and can read target_on_ground.
 */
using UnityEngine;

public class Level22Work : MonoBehaviour
{
    public static Level22Work instance;
    public GameObject RealTarget;
    public GameObject TargetCar;
    public float TimeToEnableCar;
    public float TimeToEnableTarget;
    public bool target_on_ground;  

    // Start is called before the first frame update
    void Start()
    {
        // instance is only set here in Start, so other scripts see null if they read it before
        // this object's Start has run.
        instance = this;
        Invoke("EnableTargetCar",TimeToEnableCar);
    }

    void EnableTargetCar()
    {
        // Each step rechecks Gun.ShotResult == 0, so once it changes the car/target sequence stops at
        // whichever step comes next.
        if(Gun.ShotResult==0)
        {
            TargetCar.SetActive(true);
            Invoke("EnableTarget",TimeToEnableTarget);
        }
       
    }
    void EnableTarget()
    {
        Invoke("HaltCarForTarget",2.0f);
    }
    void EnableTargetPath()
    {
        if(Gun.ShotResult==0)
        {
            RealTarget.GetComponent<Animator>().SetBool("Walk",true);
            RealTarget.GetComponent<Behaviour_AI>().walk = true;
            Invoke("StartCarAgain",2.0f);
        }
       
    }
    void StartCarAgain()
    {
        mission_initial_work.instance.halt_not_car_fun();
    }
    void HaltCarForTarget()
    {
        if(Gun.ShotResult==0)
        {
            mission_initial_work.instance.halt_car_fun();
            Invoke("ShowTarget",1.0f);
            Invoke("EnableTargetPath",2.0f);
        }
        
    }
    void ShowTarget()
    {
         RealTarget.SetActive(true);
         target_on_ground = true;
    }
}
