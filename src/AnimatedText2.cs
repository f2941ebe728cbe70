/*
 * Types a mission description into text_short_desp each time the object is enabled, with the entry
 * picked by the saved level_num. The coroutine takes the assigned text as its source, clears the
 * field and rebuilds it one character per 0.025 s step, keeping color tags whole.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedText2 : MonoBehaviour
{



    public string[] MissionStateMent;

    public Text text_short_desp;

    public float waitTime = 0.025f;
    private WaitForSeconds waitforsec = new WaitForSeconds(0.025f);


    private void OnEnable()
    {
        // level_num falls back to 0 when unset, and the value must index into the Inspector array.
        text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_num", 0)];
        StartCoroutine("typewriter_Effect_short_desp");
    }


    /// <summary>
    /// Colored runs are appended one character at a time, each in its own color tag pair, so the
    /// partial text never shows a raw tag; a '&lt;' not followed by 'c' is skipped.
    /// </summary>
    private IEnumerator typewriter_Effect_short_desp()
    {
        string sentence = text_short_desp.text;
        text_short_desp.text = string.Empty;

        string color = string.Empty;
        string pending = string.Empty;
        int i = 0;
        while (i < sentence.Length)
        {

            if (sentence[i] == '<')
            {
                if (sentence[i + 1] == 'c')
                {
                    pending = string.Empty;
                    color = sentence.Substring(i + 7, 7);
                    i += 15;

                    for (int j = i; j < sentence.Length; j++)
                    {
                        if (sentence[j] == '<')
                        {
                            // j + 7 is the '>' of '</color>', and the i += 1 below moves past it.
                            i = j + 7;
                            break;
                        }

                        pending += sentence[j];
                    }

                    for (int j = 0; j < pending.Length; j++)
                    {
                        text_short_desp.text += "<color=" + color + ">" + pending[j] + "</color>";
                        yield return waitforsec;
                    }
                }
                else
                {
                    // do nothing here
                }

            }
            else
            {
                text_short_desp.text += sentence[i];
                yield return waitforsec;
            }

            i += 1;
        }
        StopCoroutine("typewriter_Effect_short_desp");
    }
}
