using UnityEngine;

public class initial_scene : MonoBehaviour
{

    void Start()
    {
        // Waits half a second before switching scenes.
        Invoke("loaddd", .5f);
    }

    void loaddd()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }
}
