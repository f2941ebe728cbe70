using UnityEngine;

/// <summary>
/// If the Rope trigger is reached first, losing civil1 completes the mission; otherwise its loss
/// fails it.
/// </summary>
public class level_11_failed : MonoBehaviour {

	public GameObject civil1;

	bool check ;
	bool result_written;
	bool check1 = true;
	// Use this for initialization
	void Start () {
		check1 = true;
		check = false;
		result_written = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			if (civil1 == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete","complete");
			}

		} else {
			if(check1)
			{
				if (civil1 == null && !result_written) {
					result_written = true;
					check1=false;
					PlayerPrefs.SetString ("level_failed_complete","failed");
				}
			}
		}

	}



	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.CompareTag("Rope"))
		{
			check=true;	
		}
	}
}
