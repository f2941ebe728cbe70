/*
 * Loads scene index 1 half a second after this scene starts.
 */
using UnityEngine;

public class initial_scene : MonoBehaviour
{

    void Start()
    {
        Invoke("load_menu", .5f);
    }

    void load_menu()
    {
        Application.LoadLevel(1);
    }
}
