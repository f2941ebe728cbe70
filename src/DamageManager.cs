using UnityEngine;

/// <summary>
/// A character's health. Hitboxes lower it through ApplyDamage or kill it through Dead; scripts
/// also write hp directly, so hp at or below 0 is death however it got there, noticed in Update.
/// A death stops the character's behaviour, plays its "Die" state and replaces the character
/// with its ragdoll, when one is given.
/// </summary>
public class DamageManager : MonoBehaviour
{
    public int hp = 100;
    public GameObject DeadbodyModel;    // ragdoll put in the character's place on death
    bool dead;

    public void ApplyDamage(int damage, Vector3 velosity, float distance, int suffix)
    {
        if (hp <= 0)
        {
            return;
        }
        // Suffix 2 is the head hitbox: the shot counts as a head shot.
        if (suffix == 2 && Gun.instance != null)
        {
            Gun.instance.head_shot_responsive();
        }
        hp -= damage;
        if (hp <= 0)
        {
            Dead(suffix);
        }
    }

    public void Dead(int suffix)
    {
        if (hp > 0)
        {
            hp = 0;
        }
        if (dead)
        {
            return;
        }
        dead = true;
        Behaviour_AI ai = GetComponent<Behaviour_AI>();
        if (ai != null)
        {
            ai.death_fun();
        }
        UnityEngine.AI.NavMeshAgent agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        if (agent != null)
        {
            agent.speed = 0;
        }
        Animator anim = GetComponent<Animator>();
        if (anim != null)
        {
            anim.SetBool("Die", true);
        }
        if (DeadbodyModel != null)
        {
            Instantiate(DeadbodyModel, transform.position, transform.rotation);
        }
        // The body goes half a second later, so the counters on this object see the death first;
        // the level scripts take a character that is gone for dead.
        Destroy(gameObject, 0.5f);
    }

    void Update()
    {
        if (hp <= 0 && !dead)
        {
            Dead(0);
        }
    }
}
