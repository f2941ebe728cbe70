using UnityEngine;
using UnityEngine.UI;

public class UITextTypeWriter : MonoBehaviour
{

    private Text txt;
    private string story;

    // Use this for initialization
    void Awake()
    {

        txt = GetComponent<Text>();
        // The original text is kept in story, and the field is left empty after Awake.
        story = txt.text;
        txt.text = string.Empty;
    }
}
