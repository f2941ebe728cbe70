using System.Collections; using System.Collections.Generic; using UnityEngine; public class testdamage : MonoBehaviour { void OnCollisionEnter(Collision hit)
{
} }
