/*
 * Moves this camera toward the scope object while the selected gun reports zooming. Otherwise it
 * moves back to its start position and hides MyScope by scaling it to zero.
 */
using UnityEngine;

public class CameraZoominEffect : MonoBehaviour
{
    public GameObject[]MyGuns;
    public GameObject Gun;
    public GameObject Scope;
    public Vector3 Prev;
    public GameObject MyScope;
    // Start is called before the first frame update
    void Start()
    {
        // The saved "gun" index must lie within MyGuns.
        Gun = MyGuns[PlayerPrefs.GetInt("gun")];
        // Scope is found by tag 0.1 s after Start, not at once.
        Invoke("FindScope", 0.1f);
        Prev = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (Gun.GetComponent<Gun>().Zooming)
        {    transform.position = Vector3.MoveTowards(transform.position, Scope.transform.position, Time.deltaTime * 1.5f);

        }
        else
        {
            // The return speed is one unit per second, against 1.5 when zooming in.
            transform.position = Vector3.MoveTowards(transform.position, Prev, Time.deltaTime);
            MyScope.transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }

    void FindScope()
    {
        Scope = GameObject.FindGameObjectWithTag("WeltarexScope");
    }
}
