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
        // GetKey stays true while the key is held, so flag blocks input for 0.1 s after each
        // toggle; a longer hold toggles again.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (PauseFlag && flag)
            {
                gameObject.GetComponent<GameStat>().PauseFun();
                PauseFlag = false;
                flag = false;
                Invoke("MyFun", 0.1f);
            }
            // Because flag was just cleared above, this branch cannot resume in the same frame the
            // game paused.
            if (!PauseFlag && flag)
            {
                gameObject.GetComponent<GameStat>().ResumeFun();
                PauseFlag = true;
                flag = false;
                Invoke("MyFun", 0.1f);
            }
           
  
        }
    }
     void MyFun()
    {
        flag = true;
    }
}
