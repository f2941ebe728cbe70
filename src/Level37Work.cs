/*
 * Twenty seconds after start, sends four of the assigned characters (FunkyBoy, BlackShirtShort,
 * WhiteBeared, FemaleWithCoat) running through Behaviour_AI.run_fun. Update clears Flag1 once
 * Alena is destroyed and Flag2 once FemaleWithCoat is destroyed.
 */
using UnityEngine;


public class Level37Work : MonoBehaviour
{
    public GameObject Black, WhiteGlasses, WhiteShirtShort, Alena, FunkyBoy, BlackShirtShort, WhiteBeared, FemaleWithCoat;
    // Use this for initialization
    void Start()
    {
        Invoke("OnNextEnemies", 20f);
    }


    public bool Flag1, Flag2;
    // Update is called once per frame
    void Update()
    {
        // Unity's == null is also true for destroyed objects.
        if (Alena == null && Flag1)
        {
            Flag1 = false;
        }

        if (FemaleWithCoat == null && Flag2)
        {
            Flag2 = false;
        }
    }

    void OnNextEnemies()
    {
        FunkyBoy.GetComponent<Behaviour_AI>().run_fun();
        BlackShirtShort.GetComponent<Behaviour_AI>().run_fun();
        WhiteBeared.GetComponent<Behaviour_AI>().run_fun();
        FemaleWithCoat.GetComponent<Behaviour_AI>().run_fun();
    }

    void StopMen1()
    {
    }

    void StopMen2()
    {
    }

}
