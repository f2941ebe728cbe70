using UnityEngine;

// Token: 0x0200026D RID: 621
public class MyTween : MonoBehaviour
{
	// Token: 0x0600111D RID: 4381 RVA: 0x000B367D File Offset: 0x000B1A7D
	private void Start()
	{
		// The first step starts from 'from'; Update takes the next ones, so the object moves the
		// whole way to 'to'.
		this.Go();
	}

	// Token: 0x0600111E RID: 4382 RVA: 0x000B367D File Offset: 0x000B1A7D
	private void Update()
	{
		this.Go();
	}

	// Token: 0x0600111F RID: 4383 RVA: 0x000B3685 File Offset: 0x000B1A85
	public void Go()
	{
		// 0.3 s is the smoothing time; speed is not used here. 'from' follows the object, so each
		// step goes on from the last.
		this.from = (base.transform.position = Vector3.SmoothDamp(this.from, this.to, ref this.velocity, 0.3f));
	}

	// Token: 0x040013B2 RID: 5042
	public Vector3 from;

	// Token: 0x040013B3 RID: 5043
	public Vector3 to;

	// Token: 0x040013B4 RID: 5044
	public float speed;

	// Token: 0x040013B5 RID: 5045
	private Vector3 velocity = Vector3.zero;
}
