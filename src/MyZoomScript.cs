/*
 * Drives scope zoom from a slider. While the slider is above zero and the level script's
 * ReloadFlag is set, it enables the zoom effect and marks the chosen gun as zooming; after a short
 * delay it hides the gun behind a scope image. At slider zero it restores the gun view, clears the
 * crosshair and the label, and rearms AwaitingZoom.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyZoomScript : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
		this.Gun = this.MyGuns[PlayerPrefs.GetInt("gun")];
		MyZoomScript.AwaitingZoom = true;
		this.Dummy = 0;
	}

	private void Update()
	{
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
			// Dummy 1 means zoom was on last frame. Setting it to 2 right after means
			// DisableZoomEffect is scheduled once per zoom-out, not every frame.
			if (this.Dummy == 1)
			{
				Invoke("DisableZoomEffect", 0.5f);
			}
			this.Dummy = 2;
		}
		// Hides the gun and shows the scope image 0.18 s after zoom starts; AwaitingZoom blocks
		// rescheduling until the slider goes back to 0.
		if (this.Gun.GetComponent<Gun>().Zooming && MyZoomScript.AwaitingZoom)
		{
			MyZoomScript.AwaitingZoom = false;
			Invoke("ShowScopeImage", 0.18f);
		}
		if (this.ZoomSlider.value == 0f)
		{
			MyZoomScript.AwaitingZoom = true;
			this.ZoomImage.SetActive(false);
			this.Gun.GetComponent<Gun>().HideGunWhileZooming = false;
			this.GunView.GetComponent<Camera>().enabled = true;
			this.Gun.GetComponent<Gun>().ZoomCrosshairSize = 0f;
			this.ZoomingText.text = string.Empty;
			return;
		}
		// The label rounds up, so a slider value of 1.2 shows "2x".
		int zoom = Mathf.CeilToInt(this.ZoomSlider.value);
		this.ZoomingText.text = zoom.ToString() + "x";
	}

	private void ShowScopeImage()
	{
		this.Gun.GetComponent<Gun>().HideGunWhileZooming = true;
		this.ZoomImage.SetActive(true);
	}

	private void DisableZoomEffect()
	{
		this.Scr1.enabled = false;
	}

	public GameObject[] MyGuns;

	public GameObject Gun;

	public static bool AwaitingZoom;

	public Slider ZoomSlider;

	public GameObject GunView;

	public Text ZoomingText;

	public GameObject ZoomImage;

	public level_loading Scr;

	public CameraZoominEffect Scr1;

	public int Dummy;

	public GameObject FireButton;
}
