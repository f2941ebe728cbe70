/*
 * Bullet hit target on a box collider. Each hit deals bullet.Damage times DamageMult, truncated to
 * an int (25 × 0.7 = 17.5 becomes 17), plays hit audio, marks the static hit_bomb and stores
 * failed in PlayerPrefs.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class level_12_failed : AS_BulletHiter
{
    public int Suffix;
    public float DamageMult = 1.0f; //an additional multiplication factor that enables fine tuning the damage of the weapon.
    public DamageManager damageManage;

    public static bool hit_bomb;

    void Start()
    {
        // The flag is static, so it is shared by every instance and outlives the scene; Start
        // clears it for each new load.
        hit_bomb = false;
        // A DamageManager set in the inspector is kept; otherwise one is taken from RootObject.
        if (damageManage == null)
        {
            damageManage = RootObject.GetComponent<DamageManager>();
        }
    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        float dist = Vector3.Distance(bullet.pointShoot, hit.point);
        if (damageManage)
        {
            int dmg = (int)(bullet.Damage * DamageMult);
            damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, dist, Suffix);
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
        hit_bomb = true;
        // Overwrites any earlier result on every hit.
        PlayerPrefs.SetString("level_failed_complete", "failed");

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bullet")
        {
           
        }
    }
}
