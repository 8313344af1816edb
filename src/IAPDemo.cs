using Store;
using UnityEngine;

/// <summary>
/// Sells the no-ads product through the store. A completed purchase turns the ads off for good.
/// </summary>
public class IAPDemo : MonoBehaviour
{
    public static IAPDemo Instance { get; set; }
    public string noAdsProductId = "no_ads";

    private void Awake()
    {
        Instance = this;
    }

    public void BuyNoAds()
    {
        AppStore.Purchase(noAdsProductId, OnPurchased, OnPurchaseFailed);
    }

    void OnPurchased(string productId)
    {
        // The same key AdManager and BuyablesManager read.
        PlayerPrefs.SetInt("showads", 0);
        AdManager.Instance.KillBanner();
    }

    void OnPurchaseFailed(string productId, string reason)
    {
        print("purchase of " + productId + " failed: " + reason);
    }
}
