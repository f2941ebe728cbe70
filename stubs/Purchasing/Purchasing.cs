// Stands in for Unity IAP's UnityEngine.Purchasing namespace: the game only names it in a using, so it holds
// one placeholder type to exist.
namespace UnityEngine.Purchasing
{
    internal static class PurchasingPlaceholder
    {
    }
}
