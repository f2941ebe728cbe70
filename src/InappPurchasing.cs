using UnityEngine;
using Stores;

/// <summary>
/// Store purchases of the deals that _ads_manager.inAppDeals asks for. Sits on the same GameObject as
/// _ads_manager. InappKeys holds one store product id per deal (0 to 18), set in the Inspector.
/// </summary>
public class InappPurchasing : MonoBehaviour
{
    public string[] InappKeys;

    public void BuyDeals(int num)
    {
        Store.Purchase(InappKeys[num], OnPurchased, OnPurchaseFailed);
    }

    // Only a purchase the store reports as made reaches the grants in _ads_manager.
    void OnPurchased(string productId)
    {
        GetComponent<_ads_manager>().InappSuccessArgs(productId);
    }

    void OnPurchaseFailed(string productId, string reason)
    {
        Debug.Log("Purchase of " + productId + " failed: " + reason);
    }
}
