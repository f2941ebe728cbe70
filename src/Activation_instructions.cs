/*
 * Runs a stealth meter stored in a UI Image's fillAmount. Pressing P on a full meter starts a
 * drain that calls Holdbreath(0) and halves timeScale while Gun.Active. Near empty, it restores
 * time and calls Holdbreath(1), then refills. The two flags give three states: draining (both
 * false), refilling (refilling true) and parked full.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using UnityEngine.UI; using System; using ControlFreak2; public class Stealth_recovery : MonoBehaviour { public GameObject stealth; FPSController fps; bool refilling; bool drainStopped; void Start () { refilling = true; fps = GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSController> (); }
void Update () { if (CF2Input.GetKey (KeyCode.P) && stealth.GetComponent <Image> ().fillAmount >= 1f) { refilling = false; drainStopped = false; }
// The drain is 0.4 per scaled second, so a full meter lasts about 2.5 seconds of game time.
if (refilling == false && drainStopped == false) { float change = stealth.GetComponent <Image> ().fillAmount - Time.deltaTime * 0.4f; stealth.GetComponent <Image> ().fillAmount = change; if (Gun.Active) Time.timeScale = 0.5f; fps.Holdbreath (0); if (stealth.GetComponent <Image> ().fillAmount <= 0.01) { Time.timeScale = 1f; fps.Holdbreath (1); refilling = true; drainStopped = true; } }
// Refills at 0.05 per second, about 20 seconds from empty; when full it parks with refilling false and
// drainStopped true until P is pressed again.
if (refilling == true) { float change = stealth.GetComponent <Image> ().fillAmount + Time.deltaTime * 0.05f; stealth.GetComponent <Image> ().fillAmount = change; fps.Holdbreath (1); Time.timeScale = 1f; if (stealth.GetComponent <Image> ().fillAmount >= 1f) { refilling = false; drainStopped = true; } } } }
