/*
 * Shows a short mission description in text_short_desp, chosen from an Inspector-filled array
 * using values in PlayerPrefs, and types it out with the same character-by-character coroutine as
 * the other briefing texts. OnEnable or typewriter_of_heading puts the full text in place first,
 * then starts the coroutine, which reads and rewrites that same field.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AnimatedText1 : MonoBehaviour
{
    public Text TextArea;

    public string[] MissionStateMent;

    public int stringIndex;

    public int CharterIndex;

    public static AnimatedText1 instance;

    public Text text_short_desp;

    public float waitTime = 0.025f;
    private WaitForSeconds waitforsec = new WaitForSeconds(0.025f);

    private void OnEnable()
    {
        // For user 0 with Tutorial_lvl1 set, no text is assigned, and the coroutine retypes
        // whatever text_short_desp already holds.
        if (PlayerPrefs.GetInt("user") == 0)
        {
            if (PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
            {
                PlayerPrefs.SetInt("level_num", 0);
                PlayerPrefs.SetInt("level_num1", 0);

                text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_num")];
            }
        }
        else
        {
            text_short_desp.text = MissionStateMent[PlayerPrefs.GetInt("level_complete")];
        }
        StartCoroutine("typewriter_Effect_short_desp");
    }
    public void typewriter_of_heading(int index)
    {
        // Stopping by name first keeps an earlier run from appending to the same text as the new
        // one.
        StopCoroutine("typewriter_Effect_short_desp");
        text_short_desp.text = MissionStateMent[index];
        StartCoroutine("typewriter_Effect_short_desp");
    }
    /// <summary>
    /// Parses &lt;color=#RRGGBB&gt;...&lt;/color&gt; the same way as typewriterEffect: it skips the
    /// 15-character opening tag, types the inner run one character per tag pair, then moves i to
    /// the closing '&gt;' before the shared step.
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
