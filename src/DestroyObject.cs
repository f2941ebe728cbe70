using UnityEngine;

public class DestroyObject : MonoBehaviour
{
    public float Time;
    // Start is called before the first frame update
    void Start()
    {
        // Delay is in seconds; inside this class the field name hides UnityEngine.Time.
        Invoke("Des", Time);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Des()
    {
        Destroy(gameObject);
    }
}
