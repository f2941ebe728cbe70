using UnityEngine;
using UnityEngine.AI;

// Token: 0x020001C6 RID: 454
public class climb_down_level34 : MonoBehaviour
{
	// Token: 0x06000CBA RID: 3258 RVA: 0x0009B7F4 File Offset: 0x00099BF4
	private void Start()
	{
	}

	// Token: 0x06000CBB RID: 3259 RVA: 0x0009B7F8 File Offset: 0x00099BF8
	private void Update()
	{
		// Moves only while the mission is enabled; the NavMesh agent is switched off once so it
		// does not fight the direct move.
		if (mission_initial_work.instance.disable_enable_bool)
		{
			if (!this.nav_bool)
			{
				this.nav_bool = true;
				base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
			}
			if (!this.reached_bool && !base.gameObject.GetComponent<Behaviour_AI>().wait_for_bullet)
			{
				// Speed is in units per second, frame-rate independent.
				float num = this.speed * Time.deltaTime;
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.target.position, num);
			}
		}
	}

	// Token: 0x06000CBC RID: 3260 RVA: 0x0009B88B File Offset: 0x00099C8B
	private void OnTriggerEnter(Collider obj)
	{
		// Reaching a trigger named exactly "Run" ends the climb, gives control back to the agent
		// and starts the run behaviour.
		if (obj.gameObject.name == "Run")
		{
			this.reached_bool = true;
			base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
			base.gameObject.GetComponent<Behaviour_AI>().run_fun();
		}
	}

	// Token: 0x04000F95 RID: 3989
	private bool nav_bool;

	// Token: 0x04000F96 RID: 3990
	public bool reached_bool;

	// Token: 0x04000F97 RID: 3991
	public Transform target;

	// Token: 0x04000F98 RID: 3992
	public float speed = 1f;
}
