// Stands in for CcClass, the outside ad-service helper the game calls statically (global namespace):
// an interstitial is only logged; a rewarded video is logged and counts as watched, so the reward callback runs.
using System;

public static class CcClass
{
    public static void post_show_inter(int a, long b)
    {
        UnityEngine.Debug.Log("CcClass: post_show_inter(" + a + ", " + b + ")");
    }

    public static void post_show_video(Action onRewarded)
    {
        UnityEngine.Debug.Log("CcClass: post_show_video");
        if (onRewarded != null)
        {
            onRewarded();
        }
    }
}
