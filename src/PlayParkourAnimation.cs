/*
 * When this object enters a trigger named Run, it sets its Animator's Run flag and, unless
 * rotate_object_bycursor is set, turns to a yaw of -90 degrees.
 */
using UnityEngine;

public class PlayParkourAnimation : MonoBehaviour
{

    public bool rotate_object_bycursor;

    // Use this for initialization
    void Start ()
    {
    }
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.name == "Run")
        {
            GameObject pathsRun = GameObject.Find("Paths Run");
            gameObject.GetComponent<Animator>().SetBool("Run", true);
            if (!rotate_object_bycursor)
                gameObject.transform.eulerAngles = new Vector3(0f, -90f, 0f);
        } 
    }
}
