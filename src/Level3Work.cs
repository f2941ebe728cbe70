/*
 * Scripts a timed scene in which each step is a delayed Invoke. The dog runs from the start, then
 * stops after dog_stoping_time to bark, and its bag is swapped for RealBag. The target and a
 * second character then walk, and the target picks up the bag and walks off with it, while the dog
 * runs on after four seconds. The target's steps are skipped once just_run is set or
 * Gun.ShotResult is 1, and Start also publishes the component as the static instance.
 */
using UnityEngine;

public class Level3Work : MonoBehaviour
{
    public static Level3Work instance;

    public GameObject Dog;
    public float dog_stoping_time;
    public GameObject DogsBag;
    public GameObject RealBag;
    public GameObject RealBag2;
    public GameObject RealTarget;
    public GameObject pasive_Target2;

    public bool just_run;

    // Use this for initialization
    void Start ()
    {
        instance = this;
        Dog.GetComponent<Animator>().SetBool("Run", true);
        Dog.GetComponentInParent<Behaviour_AI>().walk = true;
        Dog.GetComponentInParent<UnityEngine.AI.NavMeshAgent>().speed = 1.5f;
        // With a stop time T, StopDog runs at T, StartWalking at T+0.5, DogBarkingOff at T+4,
        // PickUpBag at T+7, RealBagOn at T+9 and WalkOffWithBag at T+10.
        Invoke("StopDog", dog_stoping_time);
    }

    void StopDog()
    {
        // A destroyed dog tests false here, so the stop is skipped.
        if (Dog)
        {
            Dog.GetComponent<AudioSource>().enabled = true;
            Dog.GetComponentInParent<UnityEngine.AI.NavMeshAgent>().speed = 0;
            Dog.GetComponent<Animator>().SetBool("Run", false);
            Dog.GetComponent<Animator>().SetBool("Barking", true);
            DogsBag.SetActive(false);
            RealBag.SetActive(true);
            // Each later step rechecks just_run and Gun.ShotResult, since either can change between the
            // delayed calls.
            if (!just_run && Gun.ShotResult != 1)
            Invoke("StartWalking", 0.5f);
            Invoke("DogBarkingOff", 4);
        }
    }

    void StartWalking()
    {
        if (!just_run && Gun.ShotResult != 1)
        {
            RealTarget.GetComponent<Behaviour_AI>().walk_fun();
            pasive_Target2.GetComponent<Behaviour_AI>().walk_fun();
            Invoke("PickUpBag", 6.5f);
        }
    }

    void PickUpBag()
    {
        // This step checks only just_run, not Gun.ShotResult. From here on, the tag change and the
        // swap of the enabled FailDueToInnocentKill and DecreaseCounter components change how
        // other scripts treat this object.
        if (RealTarget && !just_run)
        {
            RealTarget.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0f;
            RealTarget.GetComponent<Animator>().SetBool("Pick", true);
            RealTarget.GetComponent<Animator>().SetBool("Walk", false);
            RealTarget.GetComponent<BoxCollider>().enabled = true;
            RealTarget.GetComponent<FailDueToInnocentKill>().enabled = false;
            RealTarget.GetComponent<DecreaseCounter>().enabled = true;
            RealTarget.tag = "floor";
            Invoke("WalkOffWithBag", 3);
            Invoke("RealBagOn", 2);
        }
    }

    void RealBagOn()
    {
        if (!just_run && Gun.ShotResult != 1)
        {
            RealBag.SetActive(false);
            RealBag2.SetActive(true);
        }
    }

    void WalkOffWithBag()
    {
        if (RealTarget && !just_run && Gun.ShotResult != 1)
        {
            RealTarget.GetComponent<Behaviour_AI>().walk_fun();
            RealTarget.GetComponent<Animator>().SetBool("Walk", true);
            RealTarget.GetComponent<Animator>().SetBool("Pick", false);
        }
    }

    void DogBarkingOff()
    {
        if (Dog)
        {
            Dog.GetComponent<Animator>().SetBool("Barking", false);
            Dog.GetComponent<Animator>().SetBool("Run", true);
            Dog.GetComponentInParent<Behaviour_AI>().walk = true;
            Dog.GetComponentInParent<UnityEngine.AI.NavMeshAgent>().speed = 1.5f;
            Dog.GetComponent<AudioSource>().enabled = false;
        }
    }

    public bool flag = true;
}
