/*
 * Once the mission flag is set, moves this agent straight toward target with its NavMeshAgent off,
 * pausing while wait_for_bullet is true. Entering a trigger named "Run" turns navigation back on
 * and calls run_fun.
 */
using UnityEngine;
using UnityEngine.AI;

public class climb_down_level34 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (mission_initial_work.instance.disable_enable_bool)
		{
			// nav_bool makes the switch-off happen once, so re-enabling the agent in
			// OnTriggerEnter is not undone next frame.
			if (!this.nav_bool)
			{
				this.nav_bool = true;
				gameObject.GetComponent<NavMeshAgent>().enabled = false;
			}
			if (!this.reached_bool && !gameObject.GetComponent<Behaviour_AI>().wait_for_bullet)
			{
				float step = this.speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards(transform.position, this.target.position, step);
			}
		}
	}

	private void OnTriggerEnter(Collider obj)
	{
		if (obj.gameObject.name == "Run")
		{
			this.reached_bool = true;
			gameObject.GetComponent<NavMeshAgent>().enabled = true;
			gameObject.GetComponent<Behaviour_AI>().run_fun();
		}
	}

	private bool nav_bool;

	public bool reached_bool;

	public Transform target;

	public float speed = 1f;
}
