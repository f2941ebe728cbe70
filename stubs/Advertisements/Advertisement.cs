// Stands in for Unity Ads (namespace UnityEngine.Advertisements): initializing is logged through
// UnityEngine.Debug.Log; nothing is shown. Only the members the game uses are here.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string gameId)
        {
            Debug.Log("Unity Ads: initialized (" + gameId + ")");
        }
    }

    /// <summary>How a shown ad ended; Unity Ads' values in its order.</summary>
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
