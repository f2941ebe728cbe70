/*
 * Switches a level's goal display and starts three characters running when the bullet arrives.
 * Start shows goal_1_2 and hides goal_1_1.
 */
using UnityEngine;

public class bullet_trigger_level2 : MonoBehaviour
{
    public GameObject anim1;
    public GameObject anim2;
    public GameObject anim3;
	public GameObject goal_1_1;
	public GameObject goal_1_2;
    // Start is called before the first frame update
    void Start()
    {   
		goal_1_1.SetActive(false);
		goal_1_2.SetActive(true);
    }
 
    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        // The same trigger plays "turn_run_0" on all three animators and sets each NavMeshAgent to
        // speed 4.
        if(col.gameObject.tag == "Bullet")
        {
			goal_1_1.SetActive(true);
			goal_1_2.SetActive(false);
            anim1.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim2.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim3.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
            anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
            anim3.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
        }
    }
}
