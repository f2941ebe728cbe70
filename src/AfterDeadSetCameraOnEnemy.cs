using UnityEngine;

/// <summary>
/// Runs a one-shot camera pull-back once the last enemy is down, then keeps rescheduling itself
/// every 0.1 s.
/// </summary>
public class AfterDeadSetCameraOnEnemy : MonoBehaviour
{
    public Vector3 RealPosition;
    public float DummyX; 
    public float DummyY; 
    public float DummyZ;
    public bool DeadFlag = true;
    Vector3 cameraPosition;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // DeadFlag is cleared inside, so this fires only once per object, on the first frame the
        // enemy count reaches 0 while Gun.ShotResult is 4.
        if (DeadFlag && Gun.ShotResult == 4 && GameObject.Find("Weltarex Script").GetComponent<EnemyCounter>().TotalEnemies == 0)
        {
            gameObject.GetComponent<bullet_follow_camera>().enabled = false;
            DeadFlag = false;
            cameraPosition = gameObject.transform.position;
            StartAnimation();
        }
    }

    void StartAnimation()
    {
        if (DummyX >= -3.0f)
        {
            DummyX -= 0.1f;
        }
        if (DummyY >= -2.0f)
        {
            DummyY -= 0.075f;
        }
        if (DummyZ >= -6.0f)
        {
             DummyZ -= 0.75f;
        }

        // An offset is added only while it is within its limit, so each axis drifts for a fixed
        // number of ticks and then holds.
        if (DummyX >= -3.0f)
        {
            cameraPosition.x = cameraPosition.x + DummyX;
        }
        if (DummyY >= -2.0f)
        {
            cameraPosition.y = cameraPosition.y + DummyY;
        }
        if (DummyZ >= -6.0f)
        {
            cameraPosition.z = cameraPosition.z + DummyZ;
        }

        gameObject.transform.position = cameraPosition;
        
        Invoke("StartAnimation", 0.1f); 
    }
}
