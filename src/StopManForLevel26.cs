/*
 * Stops this character at a trigger named Stop Cube: the cube's collider is disabled so it fires
 * once, walking and NavMeshAgent speed are cut, and Talking starts. flag then records that the
 * stop happened.
 */
using UnityEngine;

public class StopManForLevel26 : MonoBehaviour
{

    public bool flag;

    // Use this for initialization
    void Start ()
    {
        flag = true;
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.name == "Stop Cube")
        {
            obj.enabled = false;

            gameObject.GetComponent<Behaviour_AI>().anim.SetBool("Walk", false);
            gameObject.GetComponent<Behaviour_AI>().walk = false;
            gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
            gameObject.GetComponent<Behaviour_AI>().anim.SetBool("Talking", true);

            flag = false;
        }
    }
}
