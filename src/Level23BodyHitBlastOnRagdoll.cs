using UnityEngine;

public class Level23BodyHitBlastOnRagdoll : MonoBehaviour
{
    public GameObject Blast;
    // Start is called before the first frame update
    void Start()
    {
        // The blast shows only when Gun.HeadshotCounter is 0 at the moment this ragdoll spawns, so
        // a body hit counts and a headshot does not.
        if(Gun.HeadshotCounter==0)
        {
            Blast.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
