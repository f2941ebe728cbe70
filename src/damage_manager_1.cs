using UnityEngine;

/// <summary>
/// The health of a character hit through hit_body_1; as DamageManager, hp at or below 0 is death.
/// </summary>
public class damage_manager_1 : MonoBehaviour
{
    public int hp = 100;
    bool dead;

    public void ApplyDamage(int damage, Vector3 velosity, float distance, int suffix)
    {
        if (hp <= 0)
        {
            return;
        }
        hp -= damage;
    }

    void Update()
    {
        if (hp <= 0 && !dead)
        {
            dead = true;
            Behaviour_AI ai = GetComponent<Behaviour_AI>();
            if (ai != null)
            {
                ai.death_fun();
            }
            Animator anim = GetComponent<Animator>();
            if (anim != null)
            {
                anim.SetBool("Die", true);
            }
        }
    }
}
