using UnityEngine;

/// <summary>
/// Base of everything a bullet can hit. RootObject is the character the hitbox belongs to (the
/// nearest parent holding a damage manager, else the root object); OnHit is called by the
/// AS_Bullet that hits it; AddAudio plays a hit sound.
/// </summary>
public class AS_BulletHiter : MonoBehaviour
{
    public GameObject RootObject;
    public AudioClip[] Sounds;

    void Awake()
    {
        if (RootObject == null)
        {
            DamageManager manager = GetComponentInParent<DamageManager>();
            damage_manager_1 manager_1 = GetComponentInParent<damage_manager_1>();
            if (manager != null)
            {
                RootObject = manager.gameObject;
            }
            else if (manager_1 != null)
            {
                RootObject = manager_1.gameObject;
            }
            else
            {
                RootObject = transform.root.gameObject;
            }
        }
    }

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
    }

    public void AddAudio(Vector3 point)
    {
        AudioSource source = GetComponent<AudioSource>();
        if (source != null && Sounds != null && Sounds.Length > 0)
        {
            source.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
        }
    }
}
