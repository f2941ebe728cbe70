using UnityEngine;

public class look : MonoBehaviour
{
    public Transform target;

    // Start is called before the first frame update
    void Start()
    {
        // An object named "briefing_cam" must exist when this starts.
        target = GameObject.Find("briefing_cam").transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame so the facing follows the camera as it moves.
        this.transform.LookAt(target);
    }
}
