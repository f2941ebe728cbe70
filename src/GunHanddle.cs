using UnityEngine;

/// <summary>
/// Only named as a field type in level_failed_complete, which never uses it.
/// </summary>
public class GunHanddle : MonoBehaviour
{
}
