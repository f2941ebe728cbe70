/*
 * Turns a bullet hit on this box collider into damage on a damage_manager_1, taken from RootObject
 * when none is assigned, and raises the shared static body_shot flag.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class hit_body_1 : AS_BulletHiter
{
	public int Suffix;
	public damage_manager_1 damageManage;
	public static bool body_shot = false;
	public float DamageMult = 1;

	// Use this for initialization
	void Start()
	{
		if (damageManage == null)
		{
			damageManage = RootObject.GetComponent<damage_manager_1>();
		}
	}

	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		float distanceToHit = Vector3.Distance(bullet.pointShoot, hit.point);
		if (damageManage)
		{
			// The cast truncates toward zero, so 25 × 1.5 = 37.5 becomes 37.
			int damage = (int)(bullet.Damage * DamageMult);

			damageManage.ApplyDamage(damage, bullet.transform.forward * bullet.HitForce, distanceToHit, Suffix);

			body_shot = true;

		}
		AddAudio(hit.point);
		base.OnHit(hit, bullet);
	}
}
