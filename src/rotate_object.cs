using UnityEngine;

/// <summary>
/// Turntable for a gun model on display: turns the object about y while enabled.
/// </summary>
public class rotate_object : MonoBehaviour
{
	/// <summary>Degrees per second.</summary>
	public float speed = 30f;

	private void Update()
	{
		transform.Rotate(0f, speed * Time.deltaTime, 0f);
	}
}
