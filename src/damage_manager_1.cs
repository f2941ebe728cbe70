using UnityEngine;

/// <summary>
/// The health of a character hit through hit_body_1. It is a DamageManager, so its character is
/// hit, counted and removed as every other.
/// </summary>
public class damage_manager_1 : DamageManager
{
}
