using UnityEngine;

public class EscapeButtonWork : MonoBehaviour
{
    public GameObject MainMenuPanel;
    public bool flag;
    // Start is called before the first frame update
    void Start()
    {
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the frame the key goes down counts, so a long press calls Back or OpenQuit once;
        // flag comes back after 0.1 s.
        if (Input.GetKeyDown(KeyCode.Escape) && flag)
        {
            flag = false;
            // On the main menu Escape opens the quit prompt; on any other panel it goes back.
            if (!MainMenuPanel.activeInHierarchy)
            {
                gameObject.GetComponent<MainMenu>().Back();
                Invoke("AllowEscape", 0.1f);
            }
         
            else
            {

                gameObject.GetComponent<MainMenu>().OpenQuit();
                Invoke("AllowEscape", 0.1f);
            }
        }
    }
    void AllowEscape()
    {
        flag = true;
    }
}
