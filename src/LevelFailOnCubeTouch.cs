using UnityEngine;

public class
 LevelFailOnCubeTouch : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider obj)
    {
        // Gun.ShotResult equal to 2 stops the cube from failing the level.
        if (obj.gameObject.name == "Fail Cube" && Gun.ShotResult != 2)
        {
            // Everyone is halted before the fail panel opens.
            mission_initial_work.instance.halt_everyone();
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }
    }
}
