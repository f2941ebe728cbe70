/*
 * On every collision, freezes this Rigidbody's rotation and makes it kinematic, then sets the
 * RotateTyre speed on itself and on its first child to 0.5.
 */
using UnityEngine;

public class HelicopterStopRotataion : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision obj)
	{
		gameObject.GetComponent<Rigidbody>().freezeRotation = true;
		gameObject.GetComponent<Rigidbody>().isKinematic = true;
		gameObject.GetComponent<RotateTyre>().speed = 0.5f;
		gameObject.transform.GetChild(0).gameObject.GetComponent<RotateTyre>().speed = 0.5f;
	}
}
