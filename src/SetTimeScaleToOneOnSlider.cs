/*
 * Restores normal game speed when a new touch, cast as a ray from the main camera, hits an object
 * named Slider.
 */
using UnityEngine;

public class SetTimeScaleToOneOnSlider : MonoBehaviour {

    // Use this for initialization
    void Start () {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            // Only the first touch is checked, and only in its Began phase, so holding or dragging
            // does not retrigger.
            if (touch.phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit) && hit.transform.gameObject.name == "Slider")
                {
                    Time.timeScale = 1;

                }
            }
        }
    }
}
