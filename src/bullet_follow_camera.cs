/*
 * Keeps the camera at a fixed offset from the bullet in LateUpdate and aims it at the bullet, so
 * it follows after the bullet has moved that frame. The bullet is looked up by tag until one
 * exists. A level_num of 0 replaces the inspector offset. MyFun starts a per-level MyFun method
 * repeating every 0.02 s.
 */
using UnityEngine;

public class bullet_follow_camera : MonoBehaviour
{

		public GameObject bullet;
		public float xVal;
		public float yVal;
		public float zVal;
		public float smoothSpeed = 1f;
		public float off = 1.5f;
		private float nextXVal;
		private float nextYVal;
		private float nextZVal;

void Start()
{
        if (PlayerPrefs.GetInt("level_num") == 0)
        {
            xVal = -0.75f;
            yVal = 0.9f;
            zVal = 2.3f;

        }

    nextXVal = xVal;
    nextYVal = yVal;
    nextZVal = zVal;
}
void LateUpdate()
{

    if (bullet == null)
    {
            bullet = GameObject.FindGameObjectWithTag("Bullet");
            // Returning here skips one frame of following, so the camera starts tracking on the
            // frame after the bullet is found.
            return;
    }
    else
    {
            Vector3 desiredPosition1 = bullet.transform.position;
            desiredPosition1.x = desiredPosition1.x + xVal;
            desiredPosition1.y = desiredPosition1.y + yVal;
            desiredPosition1.z = desiredPosition1.z + zVal;
            transform.position = desiredPosition1;
            transform.LookAt(bullet.transform.position);

    }
}
void MyFun()
{  int levelNumber=PlayerPrefs.GetInt ("level_num")+1;
   
   InvokeRepeating("MyFun"+levelNumber.ToString(),0.001f,0.02f);
}
void MyFun1()
{  
   if(bullet.GetComponent<bullet_follow_action>().flag == true)
   {
        // Each step moves the next x value 0.01 further out and the next y value 0.00125 higher;
        // the applied value lags one step behind.
        if(xVal >= -1.17f)
        {
               xVal = nextXVal;
               nextXVal =nextXVal- 0.01f;

        }
        if (yVal <= 0.89f)
        {
               yVal = nextYVal;
               nextYVal =nextYVal+ 0.00125f;

        }
    }
}
}
