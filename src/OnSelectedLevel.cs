/*
 * Reads the stored level_num1 value on Start, inside a try block that swallows any exception.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnSelectedLevel : MonoBehaviour {
    
    // Use this for initialization
    void Start () {
        try
        {
            int level = PlayerPrefs.GetInt("level_num1");
        }
        catch (System.Exception)
        {
        }
      
    }
}
