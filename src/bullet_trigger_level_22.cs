using UnityEngine;

public class bullet_trigger_level_22 : MonoBehaviour
{
    public Animator anim1;
    public Animator anim2;
    public Animator anim3;
    // Start is called before the first frame update
    void Start()
    {
        // Only the second character talks at the start; all three still run when the bullet
        // passes.
        anim2.SetBool("talk",true);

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
