// Stands in for Unity's UnityEngine.EventSystems namespace: the game only names it in a using, so it holds
// one placeholder type to exist.
namespace UnityEngine.EventSystems
{
    internal static class EventSystemsPlaceholder
    {
    }
}
