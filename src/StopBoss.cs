/*
 * Halts a walking character at named trigger points. At Stop Boss Point it stops walking and, when
 * the stored level_num is 46, fails the level through Gun.failed_by_any_mean. At Stop Boss Point1
 * it is retagged Criminal, faces the player cube, stops and raises its hands.
 */
using UnityEngine;

public class StopBoss : MonoBehaviour
{
    // Use this for initialization
    void Start () {
    
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.name == "Stop Boss Point")
        {
			if (PlayerPrefs.GetInt("level_num") == 46)
			{
				Gun.instance.failed_by_any_mean();
			}

            if (gameObject.GetComponent<Animator>() != null)
            {
                gameObject.GetComponent<Behaviour_AI>().anim.SetBool("Walk", false);
                gameObject.GetComponent<Behaviour_AI>().walk = false;
                gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
                // Disabling the point's collider keeps this stop from firing again.
                obj.enabled = false;
            }
        }

        if (obj.gameObject.name == "Stop Boss Point1")
        {
            gameObject.tag = "Criminal";
            gameObject.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
            gameObject.GetComponent<Behaviour_AI>().anim.SetBool("Walk", false);
            gameObject.GetComponent<Behaviour_AI>().walk = false;
            gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
            gameObject.GetComponent<Animator>().SetBool("Hands Up", true);
            obj.enabled = false;
        }

    }
}
