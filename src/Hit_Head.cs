/*
 * Applies bullet hits on a sphere-collided head to a DamageManager, passing Suffix 2 and a default
 * tripled multiplier. A raycast hit sends scaled damage, a force along the bullet's direction
 * times HitForce and the shot distance. Contact with a Bullet-tagged object calls Dead(0), at most
 * once per instance. Either route raises the static head_shot flag.
 */
using UnityEngine;
[RequireComponent(typeof(SphereCollider))]
public class Hit_Head : AS_BulletHiter
{

    public int Suffix = 2;
    public DamageManager damageManage;

    public float DamageMult = 3.0f;
    /// <summary>
    /// Static, so one flag is shared by every head in the scene.
    /// </summary>
    public static bool head_shot;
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
            // With the default multiplier, Damage 30 deals 90; fractions truncate.
            int damage = (int)(bullet.Damage * DamageMult);

            damageManage.ApplyDamage(damage, bullet.transform.forward * bullet.HitForce, distance, Suffix);
 
            head_shot = true;
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bullet" && deadCalled == false)
        {
            deadCalled = true;

            head_shot = true;
            damageManage.Dead(0);

        }
    }
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Bullet" && deadCalled == false)
        {
            head_shot = true;
            deadCalled = true;
            damageManage.Dead(0);
        }
    }
}
