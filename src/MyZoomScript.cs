using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000157 RID: 343
public class MyZoomScript : MonoBehaviour
{
	// Token: 0x06000891 RID: 2193 RVA: 0x00074C89 File Offset: 0x00073089
	private void Awake()
	{
	}

	// Token: 0x06000892 RID: 2194 RVA: 0x00074C8C File Offset: 0x0007308C
	private void Start()
	{
		// The saved gun index must be inside MyGuns or Start throws.
		this.Gun = this.MyGuns[PlayerPrefs.GetInt("gun")];
		// Shared static flag: set again by every instance, so only one zoom script should be live
		// at a time.
		MyZoomScript.flag = true;
		this.Dummy = 0;
	}

	// Token: 0x06000893 RID: 2195 RVA: 0x00074CB0 File Offset: 0x000730B0
	private void Update()
	{
		// Zooming is allowed only while the level loader reports a reload done and the slider is
		// above zero.
		if (this.ZoomSlider.value > 0f && this.Scr.ReloadFlag)
		{
			this.Scr1.enabled = true;
			this.Gun.GetComponent<Gun>().Zooming = true;
			this.Dummy = 1;
			if (PlayerPrefs.GetInt("Tutorial_lvl1") == 1)
			{
				this.FireButton.SetActive(true);
			}
		}
		else
		{
			this.FireButton.SetActive(false);
			this.Gun.GetComponent<Gun>().Zooming = false;
			// Dummy 1 means zoom was on; the zoom effect turns off 0.5 s after it ends, scheduled
			// once per exit.
			if (this.Dummy == 1)
			{
				base.Invoke("MyFun1", 0.5f);
			}
			this.Dummy = 2;
		}
		// Hides the gun and shows the scope image 0.18 s after zoom starts; flag blocks
		// rescheduling until the slider goes back to 0.
		if (this.Gun.GetComponent<Gun>().Zooming && MyZoomScript.flag)
		{
			MyZoomScript.flag = false;
			base.Invoke("MyFun", 0.18f);
		}
		if (this.ZoomSlider.value == 0f)
		{
			MyZoomScript.flag = true;
			this.ZoomImage.SetActive(false);
			this.Gun.GetComponent<Gun>().HideGunWhileZooming = false;
			this.GunView.GetComponent<Camera>().enabled = true;
			this.Gun.GetComponent<Gun>().ZoomCrosshairSize = 0f;
			this.ZoomingText.text = string.Empty;
			return;
		}
		float num = this.ZoomSlider.value;
		// Rounded up so any fractional zoom shows the next whole factor, e.g. 1.2 shows as 2x.
		int num2 = Mathf.CeilToInt(num);
		int num3 = num2;
		this.ZoomingText.text = num3.ToString() + "x";
	}

	// Token: 0x06000894 RID: 2196 RVA: 0x00074E30 File Offset: 0x00073230
	private void MyFun()
	{
		this.Gun.GetComponent<Gun>().HideGunWhileZooming = true;
		this.ZoomImage.SetActive(true);
	}

	// Token: 0x06000895 RID: 2197 RVA: 0x00074E43 File Offset: 0x00073243
	private void MyFun1()
	{
		this.Scr1.enabled = false;
	}

	// Token: 0x04001074 RID: 4212
	public GameObject[] MyGuns;

	// Token: 0x04001075 RID: 4213
	public GameObject Gun;

	// Token: 0x04001076 RID: 4214
	public static bool flag;

	// Token: 0x04001077 RID: 4215
	public Slider ZoomSlider;

	// Token: 0x04001078 RID: 4216
	public GameObject GunView;

	// Token: 0x04001079 RID: 4217
	public Text ZoomingText;

	// Token: 0x0400107A RID: 4218
	public GameObject ZoomImage;

	// Token: 0x0400107B RID: 4219
	public level_loading Scr;

	// Token: 0x0400107C RID: 4220
	public CameraZoominEffect Scr1;

	// Token: 0x0400107D RID: 4221
	public int Dummy;

	// Token: 0x0400107E RID: 4222
	public GameObject FireButton;
}
