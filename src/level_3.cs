using UnityEngine;

public class level_3 : MonoBehaviour {
	public GameObject cam;
	/// <summary>
	/// These fields are held only for the scene; this class does nothing with them.
	/// </summary>
	public GameObject victim;
	public GameObject perpetrator;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
