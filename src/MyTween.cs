using UnityEngine;

public class MyTween : MonoBehaviour
{
	private void Start()
	{
		// The first step starts from 'from'; Update takes the next ones, so the object moves the
		// whole way to 'to'.
		this.Go();
	}

	private void Update()
	{
		this.Go();
	}

	public void Go()
	{
		// 0.3 s is the smoothing time; speed is not used here. 'from' follows the object, so each
		// step goes on from the last.
		this.from = (transform.position = Vector3.SmoothDamp(this.from, this.to, ref this.velocity, 0.3f));
	}

	public Vector3 from;

	public Vector3 to;

	public float speed;

	private Vector3 velocity = Vector3.zero;
}
