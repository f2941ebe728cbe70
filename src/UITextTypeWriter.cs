using System.Collections;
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
        // The original text is kept in story and typed back into the emptied field.
        story = txt.text;
        txt.text = string.Empty;
        StartCoroutine("PlayText");
    }

    // One character every 0.05 s, the pace of the tutorial's own typewriter.
    IEnumerator PlayText()
    {
        foreach (char c in story)
        {
            txt.text += c;
            yield return new WaitForSeconds(0.05f);
        }
    }
}
