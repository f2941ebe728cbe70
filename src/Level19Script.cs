using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One-shot trigger: the first time "Real Target" enters, it starts the panic behaviour.
/// </summary>
public class Level19Script : MonoBehaviour
{

    public GameObject Enemy, EnemyPath;
    public bool flag;

    // Use this for initialization
    void Start()
    {
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider obj)
    {

        if (obj.gameObject.name == "Real Target" && flag == true)
        {
            mission_initial_work.instance.panic_fun();
            // Cleared so later entries of the same target do not call panic_fun again.
            flag = false;
        }
    }
}
