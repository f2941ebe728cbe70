using UnityEngine;

public class Level17Fail : MonoBehaviour
{
    public bool flag;

    // Use this for initialization
    void Start()
    {
        // The flag makes the fail fire once even if the car enters the trigger again.
        flag = true; 
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.name == "Real Car" && flag == true)
        {
            flag = false;
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }
    }
}
