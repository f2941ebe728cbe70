/*
 * Plays impact audio where a bullet lands, then runs base handling.
 */
using UnityEngine;

public class Hit_Normal : AS_BulletHiter
{

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {


        AddAudio(hit.point);

        base.OnHit(hit, bullet);
    }
}
