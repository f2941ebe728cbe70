using UnityEngine;

// Token: 0x02000041 RID: 65
public class HintOnLevelFail : MonoBehaviour
{
	// Token: 0x06000400 RID: 1024 RVA: 0x00036469 File Offset: 0x00034869
	private void Start()
	{
	}

	// Token: 0x06000401 RID: 1025 RVA: 0x0003646B File Offset: 0x0003486B
	private void Update()
	{
	}

	// Token: 0x06000402 RID: 1026 RVA: 0x00036470 File Offset: 0x00034870
	public void OpenHint()
	{
		// Picks the hint by the current level index; URL needs an entry for each index or this
		// throws.
		Application.OpenURL(this.URL[PlayerPrefs.GetInt("level_num")]);
	}

	// Token: 0x0400026F RID: 623
	public string[] URL;

	// Token: 0x04000270 RID: 624
	public GameObject HintButton;
}
