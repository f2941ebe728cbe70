using UnityEngine;

/// <summary>
/// A bullet hit applies scaled damage and completes the mission.
/// </summary>
[RequireComponent(typeof(SphereCollider))]

public class level_12_failed1 : AS_BulletHiter {

    public DamageManager damageManage;
    public int Suffix = 2;
    public float DamageMult = 3.0f; //an additional multiplication factor that enables fine tuning the damage of the weapon.

	// Use this for initialization
	void Start () {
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
            // With the default DamageMult 3, Damage 10 gives 30; fractions are truncated.
            int dmg = (int)(bullet.Damage * DamageMult);
            damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, dist, Suffix);
        }
        AddAudio(hit.point);
        base.OnHit(hit, bullet);
        // Written on every hit, unless a failure (the bomb hit, level_12_failed) is stored already.
        if (PlayerPrefs.GetString("level_failed_complete") != "failed")
            PlayerPrefs.SetString("level_failed_complete", "complete");
    }
}
