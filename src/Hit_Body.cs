/*
 * Turns bullets reaching a box-collided body part into damage on a DamageManager. A raycast hit
 * passes damage scaled by DamageMult, a push along the bullet's forward direction times HitForce,
 * the shot distance and Suffix. Touching a Bullet-tagged object calls Dead(0) outright, at most
 * once per instance. Both routes raise the static body_shot flag.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Hit_Body : AS_BulletHiter
{

    public int Suffix;
    public DamageManager damageManage;

    public float DamageMult = 1.0f;
    public static bool body_shot;
    bool deadCalled;

    // Use this for initialization
    void Start()
    {
        deadCalled = false;
        if (damageManage == null)
        {
            damageManage = RootObject.GetComponent<DamageManager>();
        }
    }
  
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {

        float distance = Vector3.Distance(bullet.pointShoot, hit.point);

        if (damageManage)
        {
            // The cast truncates, so Damage 25 with DamageMult 1.5 gives 37.
            int damage = (int)(bullet.Damage * DamageMult);

            damageManage.ApplyDamage(damage, bullet.transform.forward * bullet.HitForce, distance, Suffix);
 
            body_shot = true;
        }

        AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bullet" && deadCalled == false)
        {
            // Set before Dead so a second trigger or collision event cannot kill again.
            deadCalled = true;

            body_shot = true;
            damageManage.Dead(0);

        }
    }
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Bullet" && deadCalled == false)
        {
            deadCalled = true;
            body_shot = true;
            damageManage.Dead(0);
        }
    }
}
