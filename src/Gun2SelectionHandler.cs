/*
 * Holds inspector references to a gun object and a buy button.
 */
using UnityEngine;

public class Gun2SelectionHandler : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (this.Gun2.activeInHierarchy)
		{
		}
	}

	public GameObject Gun2;

	public GameObject BuyButton;
}
