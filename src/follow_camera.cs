/*
 * Drives a camera that glides toward and looks at one tagged gun part at a time, and records which
 * part is selected in static flags. Start caches the camera's own local pose and, one second
 * later, the gun's local pose. Each follow method picks a part by tag, snaps the gun back to that
 * stored pose, raises that part's flag and clears the other three, and turns following on.
 * FixedUpdate then chases the target until Back returns the camera to its cached pose and halts
 * the chase.
 */
using UnityEngine;

public class follow_camera : MonoBehaviour
{
    Transform target;
    public float smoothSpeed = 0.125f;
    public Vector3 offset;

    /// <summary>
    /// These flags are static, so they outlive this component and keep their values across scene
    /// loads; Start resets each of them.
    /// </summary>
    public static bool stop_cam = false;
    public static  bool following = false;

    /// <summary>
    /// The follow methods keep at most one of these four part flags true at a time.
    /// </summary>
    public static bool scope_bool = false;
    public static bool muzzle_bool = false;
    public static bool magazine_bool = false;
    public static bool ammo_bool = false;
    public static bool rot_gun = true;

    /// <summary>
    /// Cached local poses: cam_pos and cam_rot are read in Start, and gun_pos and gun_rot in
    /// store_gun_pose.
    /// </summary>
    Vector3 cam_pos, gun_pos,gun_rot;
    Quaternion cam_rot;
    void Start()
    {
        // The gun pose is read one second after Start. A follow method called before then writes
        // zero vectors to the gun's local position and angles.
        Invoke("store_gun_pose", 1);
        cam_pos = transform.localPosition;
        cam_rot = transform.localRotation;
        scope_bool = false;
        muzzle_bool = false;
        magazine_bool = false;
        ammo_bool = false;
        following = false;
        rot_gun = true;
        stop_cam = false;
    }
    public void Start_gun_Rotation()
    {
        rot_gun = false;
    }
    void store_gun_pose()
    {
        // Both lookups need an object tagged "GUN" to exist when this runs.
        gun_pos = GameObject.FindGameObjectWithTag("GUN").transform.localPosition;
        gun_rot = GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles;
    }
    public void scope_follow()
    {
        target = GameObject.FindGameObjectWithTag("scope").transform;
        // Restoring the stored gun pose puts the gun back at its recorded pose before the camera
        // moves to a new part.
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = true;
        muzzle_bool = false;
        magazine_bool = false;
        ammo_bool = false;
        following = true;
        // Each follow method also clears gun_upgrade.part_loaded, as every part selection does.
        gun_upgrade.part_loaded = false;
    }
    public void muzzle_follow()
    {
        target = GameObject.FindGameObjectWithTag("muzzle").transform;
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = false;
        muzzle_bool = true;
        magazine_bool = false;
        ammo_bool = false;
        following = true;
        gun_upgrade.part_loaded = false;
    }
    public void magazine_follow()
    {
        target = GameObject.FindGameObjectWithTag("magazine").transform;
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = false;
        muzzle_bool = false;
        magazine_bool = true;
        ammo_bool = false;
        following = true;
        gun_upgrade.part_loaded = false;
    }
    public void bullet_follow()
    {
        target = GameObject.FindGameObjectWithTag("ammo").transform;
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = false;
        muzzle_bool = false;
        magazine_bool = false;
        ammo_bool = true;
        following = true;
        gun_upgrade.part_loaded = false;
    }
    public void Back()
    {
        // Local values are restored, so the camera lands back at its cached spot relative to its
        // parent.
        this.gameObject.transform.localPosition = cam_pos;
        this.gameObject.transform.localRotation = cam_rot;
        stop_cam = true;
        following = false;
    }
    void FixedUpdate()
    {
        // target is set only by the follow methods, which also set following, so it is not null here.
        if (stop_cam == false && following == true)
        {
            Vector3 desiredPosition = target.position + offset;
            // Lerp moves the camera a fixed fraction of the remaining distance each physics step.
            // With smoothSpeed 0.125 and a gap of 8 units, one step covers 1 unit and leaves 7, so
            // the camera slows as it nears the target.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
            transform.position = smoothedPosition;
            transform.LookAt(target);
        }
    }

}
