// Stands in for IndicatorViewer, the outside on-screen target-indicator effect (global namespace):
// starting and stopping the tracking are only logged.
public static class IndicatorViewer
{
    public static void StartTracking()
    {
        UnityEngine.Debug.Log("IndicatorViewer: tracking started");
    }

    public static void StopTracking()
    {
        UnityEngine.Debug.Log("IndicatorViewer: tracking stopped");
    }
}
