using UnityEngine;

/// <summary>
/// Keeps three characters talking until a bullet enters the zone, then all three turn and run.
/// </summary>
public class bullet_trigger : MonoBehaviour
{
    public Animator anim1;
    public Animator anim2;
    public Animator anim3;
    // Start is called before the first frame update
    void Start()
    {
        anim1.SetBool("talk", true);
         anim2.SetBool("talk",true);
        anim3.SetBool("talk", true);

    }
 
    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Bullet")
        {
            anim1.SetTrigger("turn_run_0");
            anim2.SetTrigger("turn_run_0");
            anim3.SetTrigger("turn_run_0");
        }
    }
}
