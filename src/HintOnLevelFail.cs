/*
 * Opens the hint link in URL at the index given by the saved level_num.
 */
using UnityEngine;

public class HintOnLevelFail : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void OpenHint()
	{
		Application.OpenURL(this.URL[PlayerPrefs.GetInt("level_num")]);
	}

	public string[] URL;

	public GameObject HintButton;
}
