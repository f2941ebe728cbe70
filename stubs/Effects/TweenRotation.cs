// Stands in for TweenRotation, the outside rotation tween (global namespace): enabling it plays the tween
// and PlayReverse plays it back; both are only logged, nothing turns.
using UnityEngine;

public class TweenRotation : MonoBehaviour
{
    private void OnEnable()
    {
        Debug.Log("TweenRotation: played on " + gameObject.name);
    }

    public void PlayReverse()
    {
        Debug.Log("TweenRotation: played in reverse on " + gameObject.name);
    }
}
