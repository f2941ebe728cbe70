/*
 * Watches this object's DamageManager hp. On the first frame it is at or below zero, it decrements
 * the scene's enemy count once, and it sets the shared score flag if the saved total score meets
 * the mission's requirement.
 */
using UnityEngine;

public class DecreaseCounter : MonoBehaviour
{
    public static DecreaseCounter instance;
    public bool flag;

    public static bool score_complete_check;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        flag = true;
        // The flag is static and shared, so every instance's Start resets it for all of them.
        // EnemyCounter reads it.
        score_complete_check = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (flag)
        {
            if (gameObject.GetComponent<DamageManager>().hp <= 0)
            {
                if (PlayerPrefs.GetInt("total_score") >= mission_initial_work.instance.score_required_val)
                {
                    score_complete_check = true;
                }
                GameObject.Find("Weltarex Script").GetComponent<EnemyCounter>().TotalEnemies--;
                flag = false;
            }
        }       
    }
}
