using UnityEngine;

/// <summary>
/// A fired bullet. It flies along its forward at Speed (the kill-cam bullet has Speed 0 and is
/// carried by bullet_follow_action), and the first AS_BulletHiter its path crosses gets OnHit,
/// which deals Damage and HitForce. pointShoot is where it was fired from.
/// </summary>
public class AS_Bullet : MonoBehaviour
{
    public int Damage = 100;
    public int HitForce = 100;
    public Vector3 pointShoot;
    public float Speed = 300f;
    public float LifeTime = 3f;         // 0 keeps it until something else removes it

    bool hit_done;
    Vector3 last_position;

    void Start()
    {
        last_position = transform.position;
        if (LifeTime > 0)
        {
            Destroy(gameObject, LifeTime);
        }
    }

    void Update()
    {
        if (hit_done)
        {
            return;
        }
        if (Speed > 0)
        {
            transform.position = transform.position + transform.forward * (Speed * Time.deltaTime);
        }
        float length = Vector3.Distance(last_position, transform.position);
        if (length > 0)
        {
            // The bullet's own collider is no target.
            Collider own = GetComponent<Collider>();
            if (own != null)
            {
                own.enabled = false;
            }
            check_path(last_position, transform.forward, length);
            if (own != null)
            {
                own.enabled = true;
            }
        }
        last_position = transform.position;
    }

    /// <summary>
    /// Looks along the stretch flown this frame, past colliders that are no hitbox.
    /// </summary>
    void check_path(Vector3 origin, Vector3 direction, float length)
    {
        Collider last = null;
        for (int i = 0; i < 8 && length > 0; i++)
        {
            RaycastHit hit;
            if (!Physics.Raycast(origin, direction, out hit, length) || hit.collider == last)
            {
                return;
            }
            AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
            if (hiter != null)
            {
                hit_done = true;
                hiter.OnHit(hit, this);
                if (Speed > 0)
                {
                    Destroy(gameObject);
                }
                return;
            }
            last = hit.collider;
            length -= Vector3.Distance(origin, hit.point) + 0.01f;
            origin = hit.point + direction * 0.01f;
        }
    }
}
