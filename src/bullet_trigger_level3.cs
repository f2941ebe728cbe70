/*
 * Stages a level opening. The player is hidden and both agents are disabled; after 5 s anim2
 * starts running, and 3 s later the player appears and cam is hidden. A bullet entering the
 * trigger enables both agents and sends them running at speed 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bullet_trigger_level3 : MonoBehaviour
{
    public GameObject anim1;
    public GameObject anim2;
	public GameObject canvas_1;
	public GameObject player;
	public GameObject cam;
    // Start is called before the first frame update

    void Start()
    {   
		player.SetActive(false);
		anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
		anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        StartCoroutine("wait");
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(5f);
        anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
        anim2.GetComponent<Animator>().SetTrigger("turn_run_0");
        // anim1's agent is still disabled here; its speed only matters once OnTriggerEnter enables
        // it, which also sets the speed to 3.
        anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
        StartCoroutine("wait_1");
    }
    IEnumerator wait_1()
    {
        yield return new WaitForSeconds(3f);
        player.SetActive(true);
        cam.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Bullet")
        {
            // Enabling both agents here lets the bullet start the run at any point in the timed
            // sequence, even before the 5 s wait ends.
            anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            anim1.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim2.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3f;
            anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3f;
        }
    }
}
