using UnityEngine;

// Token: 0x02000052 RID: 82
public class Gun2SelectionHandler : MonoBehaviour
{
	// Token: 0x060004B2 RID: 1202 RVA: 0x000414CF File Offset: 0x0003F8CF
	private void Start()
	{
	}

	// Token: 0x060004B3 RID: 1203 RVA: 0x000414D1 File Offset: 0x0003F8D1
	private void Update()
	{
		// This check has no effect.
		if (this.Gun2.activeInHierarchy)
		{
		}
	}

	// Token: 0x0400031A RID: 794
	public GameObject Gun2;

	// Token: 0x0400031B RID: 795
	public GameObject BuyButton;
}
