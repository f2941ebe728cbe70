using UnityEngine;

/// <summary>
/// Keeps its camera at target + offset, looking at the target (the gun, or the part being upgraded,
/// in the menu).
/// </summary>
public class MyCameraFollow : MonoBehaviour
{
	public Transform target;

	public Vector3 offset;

	private void LateUpdate()
	{
		if (target)
		{
			transform.position = target.position + offset;
			transform.LookAt(target);
		}
	}
}
