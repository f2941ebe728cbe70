using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

/// <summary>
/// The player's rifle, on the gun objects tagged "gun_used" and "gun_used2". The one in use follows
/// the rule its callers follow: "gun_used2" for gun 0, "gun_used" for every other gun. It fires on
/// the CF2 button "Fire1" once the briefing is closed, while the gun is live and the magazine is not
/// spent, and sends an AS_Bullet along the aim of the main camera.
///
/// The statics, by what their readers compare them with:
/// - ShotResult: what the player's shots have done in this level. 0 = no shot has hit a character yet
///   (scripted escapes, executions and fail timers run only while it is 0; a missed shot alerts the
///   level through LevelAIScript instead). 1 = a shot hit a character that does not count toward the
///   mission (an innocent or passive figure: level 3's walk stops, level 20's bike tips over).
///   2 = a shot hit a counted enemy that was not the last one (a target reaching the fail cube no
///   longer fails the level). 4 = the shot that ends the mission is fired, shown by the kill-cam
///   (shooters stop hurting the player, a spotted level is saved, the kill-cam pulls back once no
///   enemy is left). 4 is never lowered.
/// - MissionDecided: 0 while the mission's outcome is open; 1 once the final shot is out or the mission
///   was failed through failed_by_any_mean (no more reloads; spotted and lost-target fails stop).
/// - Active: true while the player holds the live gun; false from the final shot on, while its
///   kill-cam runs (no pause, no slow breath, shooters hold fire; a running-kill mission only
///   completes then).
/// - HeadshotCounter: head shots this level, one per shot at most (0 = body hits only).
/// - running_killing_counter: enemies killed by the player while they were running.
/// - instance: the gun in use.
/// A level starts with all of them cleared, and with the saved prefs NumOfBullets (magazine size),
/// total_score, body_shot_score, head_shot_score and person written afresh.
/// </summary>
public class Gun : MonoBehaviour
{
    public static Gun instance;
    public static int ShotResult;
    public static int MissionDecided;
    public static bool Active;
    public static int HeadshotCounter;
    public static int running_killing_counter;

    public bool Zooming;
    public bool HideGunWhileZooming;
    public float ZoomCrosshairSize;

    public GameObject Bullet;            // the AS_Bullet prefab of an ordinary shot
    public GameObject KillCamBullet;     // the kill-cam bullet (bullet_follow_action) of the final shot
    public float Range = 1500f;
    public int KillReward = 100;         // per enemy killed: the result panel's kill row and the score
    public int HeadShotReward = 100;     // per head shot: the head-shot row and the score

    int shots_fired;
    bool head_shot_counted;
    readonly HashSet<DamageManager> paid = new HashSet<DamageManager>();   // kills paid while their bullet flies
    GameObject shot_target;

    void Awake()
    {
        if (!in_use())
        {
            return;
        }
        instance = this;
        ShotResult = 0;
        MissionDecided = 0;
        Active = true;
        HeadshotCounter = 0;
        running_killing_counter = 0;
        // Magazine size, which level_loading hides and refills icons by: gun 0 holds 2, 3 or 4 by
        // its magazine upgrade, the other guns 4.
        int magazine = 4;
        if (PlayerPrefs.GetInt("gun") == 0)
        {
            magazine = PlayerPrefs.GetInt("GunMagazine1") >= 2 ? 4 : PlayerPrefs.GetInt("GunMagazine1") + 2;
        }
        PlayerPrefs.SetInt("NumOfBullets", magazine);
        PlayerPrefs.SetInt("total_score", 0);
        PlayerPrefs.SetInt("body_shot_score", 0);
        PlayerPrefs.SetInt("head_shot_score", 0);
        PlayerPrefs.SetString("person", "");
    }

    bool in_use()
    {
        return gameObject.tag == (PlayerPrefs.GetInt("gun") == 0 ? "gun_used2" : "gun_used");
    }

    void Update()
    {
        // The gun model is hidden while the scope is up.
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            r.enabled = !HideGunWhileZooming;
        }

        // A spent magazine is full again once level_loading has refilled its icons.
        if (level_loading.instance != null && level_loading.instance.bullet_count == 0)
        {
            shots_fired = 0;
        }

        if (CF2Input.GetButtonDown("Fire1") && may_shoot())
        {
            shoot();
        }
    }

    bool may_shoot()
    {
        if (!in_use() || !Active)
        {
            return false;
        }
        if (mission_briefing_script.instance != null && mission_briefing_script.instance.briefing_bool)
        {
            return false;
        }
        return level_loading.instance == null || shots_fired < PlayerPrefs.GetInt("NumOfBullets");
    }

    void shoot()
    {
        shots_fired++;
        head_shot_counted = false;
        shot_target = null;
        Transform aim = Camera.main != null ? Camera.main.transform : transform;

        RaycastHit hit;
        Collider aimed = aim_at(aim.position, aim.forward, out hit);
        AS_BulletHiter hiter = aimed != null ? aimed.GetComponent<AS_BulletHiter>() : null;
        DamageManager character = null;
        if (hiter != null && hiter.RootObject != null)
        {
            character = hiter.RootObject.GetComponent<DamageManager>();
        }
        else if (aimed != null)
        {
            character = aimed.GetComponent<DamageManager>();
        }

        if (character == null || character.hp <= 0)
        {
            // A shot that hits no living character gives the sniper away.
            alert_level();
            fire(Bullet, aim);
            return;
        }

        shot_target = character.gameObject;
        DecreaseCounter counter = character.GetComponent<DecreaseCounter>();
        bool counted = counter != null && counter.enabled;
        bool head = hiter is Hit_Head || hiter is level_12_failed1;
        bool final_shot = false;
        if (counted && !paid.Contains(character) && kills(hiter, character))
        {
            paid.Add(character);
            PlayerPrefs.SetInt("body_shot_score", PlayerPrefs.GetInt("body_shot_score") + KillReward);
            PlayerPrefs.SetInt("total_score", PlayerPrefs.GetInt("total_score") + KillReward);
            Behaviour_AI ai = character.GetComponent<Behaviour_AI>();
            if (ai != null && ai.run)
            {
                running_killing_counter++;
            }
            final_shot = EnemyCounter.instance == null || EnemyCounter.instance.TotalEnemies <= 1;
            if (mission_initial_work.instance != null && mission_initial_work.instance.score_based_level_check)
            {
                int score = PlayerPrefs.GetInt("total_score") + (head ? HeadShotReward : 0);
                final_shot = final_shot || score >= mission_initial_work.instance.score_required_val;
            }
        }

        if (ShotResult != 4)
        {
            ShotResult = final_shot ? 4 : (counted ? 2 : 1);
        }
        if (!final_shot || KillCamBullet == null)
        {
            fire(Bullet, aim);
            return;
        }

        MissionDecided = 1;
        Active = false;
        // The kill-cam bullet flies to the object tagged "love": the aimed hitbox.
        if (hiter != null)
        {
            hiter.gameObject.tag = "love";
        }
        GameObject cam_bullet = fire(KillCamBullet, aim);
        bullet_follow_action follow = cam_bullet != null ? cam_bullet.GetComponent<bullet_follow_action>() : null;
        if (follow != null && follow.muzzle == null)
        {
            follow.muzzle = aimed.gameObject;
        }
    }

    /// <summary>
    /// The first hitbox on the aim, looking past anything else (trigger zones, the player's own
    /// colliders, a character's own collider); failing that, the first character's own collider.
    /// </summary>
    Collider aim_at(Vector3 origin, Vector3 direction, out RaycastHit hit)
    {
        float range = Range;
        Collider last = null;
        Collider character = null;
        RaycastHit character_hit = new RaycastHit();
        for (int i = 0; i < 8; i++)
        {
            if (!Physics.Raycast(origin, direction, out hit, range) || hit.collider == last)
            {
                break;
            }
            if (hit.collider.GetComponent<AS_BulletHiter>() != null)
            {
                return hit.collider;
            }
            if (character == null && hit.collider.GetComponent<DamageManager>() != null)
            {
                character = hit.collider;
                character_hit = hit;
            }
            last = hit.collider;
            range -= Vector3.Distance(origin, hit.point) + 0.01f;
            origin = hit.point + direction * 0.01f;
        }
        hit = character_hit;
        return character;
    }

    bool kills(AS_BulletHiter hiter, DamageManager character)
    {
        if (hiter == null)
        {
            return true;
        }
        float mult = 1f;
        if (hiter is Hit_Head) mult = ((Hit_Head)hiter).DamageMult;
        if (hiter is Hit_Body) mult = ((Hit_Body)hiter).DamageMult;
        if (hiter is level_12_failed) mult = ((level_12_failed)hiter).DamageMult;
        if (hiter is level_12_failed1) mult = ((level_12_failed1)hiter).DamageMult;
        if (hiter is hit_body_1) mult = ((hit_body_1)hiter).DamageMult;
        AS_Bullet bullet = Bullet != null ? Bullet.GetComponent<AS_Bullet>() : null;
        int damage = bullet != null ? (int)(bullet.Damage * mult) : 0;
        return !(hiter is Hit_Normal) && character.hp <= damage;
    }

    GameObject fire(GameObject prefab, Transform aim)
    {
        if (prefab == null)
        {
            return null;
        }
        GameObject shot = Instantiate(prefab, aim.position, aim.rotation);
        AS_Bullet bullet = shot.GetComponent<AS_Bullet>();
        if (bullet != null)
        {
            bullet.pointShoot = aim.position;
        }
        return shot;
    }

    void alert_level()
    {
        GameObject levels = GameObject.Find("Levels");
        if (levels != null && levels.GetComponent<LevelAIScript>() != null)
        {
            levels.GetComponent<LevelAIScript>().enabled = true;
        }
    }

    /// <summary>
    /// Counts the current shot as a head shot, once: the head-shot row and the score get their
    /// reward, and "person" names the character shot.
    /// </summary>
    public void head_shot_responsive()
    {
        if (head_shot_counted)
        {
            return;
        }
        head_shot_counted = true;
        HeadshotCounter++;
        PlayerPrefs.SetInt("head_shot_score", PlayerPrefs.GetInt("head_shot_score") + HeadShotReward);
        PlayerPrefs.SetInt("total_score", PlayerPrefs.GetInt("total_score") + HeadShotReward);
        if (shot_target != null)
        {
            PlayerPrefs.SetString("person", shot_target.name);
        }
    }

    /// <summary>
    /// Fails the mission whatever the player does next.
    /// </summary>
    public void failed_by_any_mean()
    {
        MissionDecided = 1;
        if (GameStat.instance != null)
        {
            GameStat.instance.FailFun2();
        }
    }
}
