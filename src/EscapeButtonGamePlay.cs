using UnityEngine;

public class EscapeButtonGamePlay : MonoBehaviour
{
    public bool PauseFlag;
    public bool flag;
    // Start is called before the first frame update
    void Start()
    {
        PauseFlag = true;
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only in the frame the key goes down, so a held key toggles once. flag,
        // set again on each press, keeps the toggle to one per frame: the 0.1 s re-arm below does not
        // run while pause_game holds the time scale at 0.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            flag = true;
            if (PauseFlag && flag)
            {
                gameObject.GetComponent<GameStat>().PauseFun();
                PauseFlag = false;
                flag = false;
                Invoke("ReArmToggle", 0.1f);
            }
            // Because flag was just cleared above, this branch cannot resume in the same frame the
            // game paused.
            if (!PauseFlag && flag)
            {
                gameObject.GetComponent<GameStat>().ResumeFun();
                PauseFlag = true;
                flag = false;
                Invoke("ReArmToggle", 0.1f);
            }
           
  
        }
    }
     void ReArmToggle()
    {
        flag = true;
    }
}
