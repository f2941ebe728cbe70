using UnityEngine;

public class SwipeDetector : MonoBehaviour {
	
	private Vector2 fingerDown;
	private Vector2 fingerUp;
	// The finger whose gesture fingerUp and fingerDown follow, -1 while none is down.
	private int swipeFinger = -1;

	public GameObject Gun;

	public Transform FPSMain;

	private bool LeftFlag = true;
	private bool RightFlag = true;
	private bool UpFlag = true;
	private bool DownFlag = true;

	public bool detectSwipeOnlyAfterRelease = false;
	
	public float SWIPE_THRESHOLD = 20f;
	

	
	// Update is called once per frame
	void Update () {

		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began && (swipeFinger < 0 || touch.fingerId == swipeFinger)) {
				// fingerUp holds the start point of the current gesture, and checkSwipe moves it
				// forward after each swipe it detects.
				swipeFinger = touch.fingerId;
				fingerUp = touch.position;
				fingerDown = touch.position;
			}
			// Another finger on the screen (a button, say) is no part of the gesture.
			if (touch.fingerId != swipeFinger)
				continue;
			
			//Detects swipe while finger is still moving on screen
			if (touch.phase == TouchPhase.Moved) {
				// In continuous mode a single long drag can fire several swipes, each one after at
				// least SWIPE_THRESHOLD pixels.
				if (!detectSwipeOnlyAfterRelease) {
					fingerDown = touch.position;
					checkSwipe();
				}
			}
			
			//Detects swipe after finger is released from screen
			if (touch.phase == TouchPhase.Ended) {
				fingerDown = touch.position;
				checkSwipe();
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				swipeFinger = -1;
		}
	}
	
	void checkSwipe()
	{
		//Check if Vertical swipe
		if (verticalMove() > SWIPE_THRESHOLD && verticalMove() > horizontalValMove())
		{
			if (fingerDown.y - fingerUp.y > 0)//up swipe
			{
				OnSwipeUp();
			}
			else if (fingerDown.y - fingerUp.y < 0)//Down swipe
			{
				OnSwipeDown();
			}
			// Resets the origin so the next swipe is measured from here.
			fingerUp = fingerDown;
		}
		
		//Check if Horizontal swipe
		else if (horizontalValMove() > SWIPE_THRESHOLD && horizontalValMove() > verticalMove())
		{
			if (fingerDown.x - fingerUp.x > 0)//Right swipe
			{
				OnSwipeRight();
			}
			else if (fingerDown.x - fingerUp.x < 0)//Left swipe
			{
				OnSwipeLeft();
			}
			fingerUp = fingerDown;
		}
	}
	
	float verticalMove()
	{
		return Mathf.Abs(fingerDown.y - fingerUp.y);
	}
	
	float horizontalValMove()
	{
		return Mathf.Abs(fingerDown.x - fingerUp.x);
	}
	
	//////////////////////////////////CALLBACK FUNCTIONS/////////////////////////////
	void OnSwipeUp()
	{
		// The flags stop the same direction from repeating until the opposite swipe is made. The
		// yaw limits keep the gun inside 45–335 degrees.
		if (FPSMain.eulerAngles.y < 335 && UpFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Down1"))
		{
            Gun.GetComponent<Animation>().Play("Gun Up");
            UpFlag = false;
			DownFlag = true;
		}
	}
	
	void OnSwipeDown()
	{
		if ((FPSMain.eulerAngles.y > 45) && DownFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Up1"))
		{
            Gun.GetComponent<Animation>().Play("Gun Down");
            DownFlag = false;
			UpFlag = true;
		}
	}
	
	void OnSwipeLeft()
	{
		// Left and right are allowed only while the yaw is between 140 and 200 degrees.
		if (FPSMain.eulerAngles.y > 140 && LeftFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Right1"))
		{
            Gun.GetComponent<Animation>().Play("Gun Left");
            LeftFlag = false;
			RightFlag = true;
		}
	}
	
	void OnSwipeRight()
	{
		if (FPSMain.eulerAngles.y < 200 && RightFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Left1"))
		{
            Gun.GetComponent<Animation>().Play("Gun Right");
            RightFlag = false;
			LeftFlag = true;
		}
	}
}
