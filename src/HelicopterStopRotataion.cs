using UnityEngine;

// Token: 0x02000291 RID: 657
public class HelicopterStopRotataion : MonoBehaviour
{
	// Token: 0x06001201 RID: 4609 RVA: 0x000C101E File Offset: 0x000BF41E
	private void Start()
	{
	}

	// Token: 0x06001202 RID: 4610 RVA: 0x000C1020 File Offset: 0x000BF420
	private void Update()
	{
	}

	// Token: 0x06001203 RID: 4611 RVA: 0x000C1024 File Offset: 0x000BF424
	private void OnCollisionEnter(Collision obj)
	{
		// On first contact the body is frozen and made kinematic so the crash no longer tumbles,
		// and both rotors slow to 0.5.
		base.gameObject.GetComponent<Rigidbody>().freezeRotation = true;
		base.gameObject.GetComponent<Rigidbody>().isKinematic = true;
		base.gameObject.GetComponent<RotateTyre>().speed = 0.5f;
		// Requires the first child to carry its own RotateTyre.
		base.gameObject.transform.GetChild(0).gameObject.GetComponent<RotateTyre>().speed = 0.5f;
	}
}
