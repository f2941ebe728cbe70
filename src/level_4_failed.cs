/*
 * Stages a scene in which a civilian enemy draws a gun and everyone flees, and writes the level
 * result. The result is "complete" when civil_enemy is destroyed, or "failed" when any civilian
 * from index 1 on is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_4_failed : MonoBehaviour
{
    public GameObject[] civil;
    public GameObject civil_enemy;
    public GameObject goal_1;
    public GameObject gun;

    bool check;
    bool result_written;
    
    void Start()
    {
        gun.SetActive(false);
        check = true;
        result_written = false;
        // With their NavMeshAgents off, the civilians stand still until civilians_run turns the
        // agents back on.
        for (int i = 0; i < civil.Length; i++)
        {
            civil[i].GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }
        // The civil array needs at least two elements here, or indexing throws.
        civil[0].GetComponent<Animator>().SetBool("talk", true);
        civil[1].GetComponent<Animator>().SetBool("cell_talk", true);
    }
    void Update()
    {
        if (check)
        {
            if (civil_enemy == null && result_written == false)
            {
                check = false;
                result_written = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");
            }
            // The loop starts at 1, so a missing civil[0] never fails the level. Because the enemy
            // check comes first, it wins when both happen in the same frame.
            for (int i = 1; i < civil.Length; i++)
            {
                if (civil[i] == null && result_written == false)
                {
                    check = false;
                    result_written = true;
                    PlayerPrefs.SetString("level_failed_complete", "failed");
                }
            }
        }
    }
    void OnTriggerEnter(Collider col)
    {
        // This branch does not test result_written, so every entry by a "civil_enemy" object
        // starts the chase sequence again.
        if (col.gameObject.tag == "civil_enemy")
        {
            gun.SetActive(true);
            civil_enemy.GetComponent<Animator>().SetBool("draw_gun", true);
            civil_enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            StartCoroutine("civilians_run");
        }
    }
    /// <summary>
    /// Timeline after the trigger: at 3 s the civilians run, and at 8 s (3 + 5) the enemy's agent
    /// turns back on.
    /// </summary>
    IEnumerator civilians_run()
    {
        yield return new WaitForSeconds(3f);
        for (int i = 0; i < civil.Length; i++)
        {
            civil[i].GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            civil[i].GetComponent<Animator>().SetTrigger("turn_run_0");
        }
        StartCoroutine("enemy_runs");
    }
    IEnumerator enemy_runs()
    {
        yield return new WaitForSeconds(5f);
        civil_enemy.GetComponent<Animator>().SetTrigger("turn_run_0");
        civil_enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
    }
}
