// Stands in for ShareApp, the outside helper that opens the device's share sheet (global namespace):
// sharing only logs a line through UnityEngine.Debug.Log.
public class ShareApp
{
    private static ShareApp _instance;

    /// <summary>The one sharer, made on first use.</summary>
    public static ShareApp instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ShareApp();
            }
            return _instance;
        }
    }

    public void shareText()
    {
        UnityEngine.Debug.Log("ShareApp: the app was shared");
    }
}
