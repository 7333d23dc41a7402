// Stand-in for the game's in-app purchase component PurchaserIAP (a wrapper over the store's billing, on the
// DebugEngine object). There is no store here: every purchase fails (it is logged, and BuyIAPNonConsumable answers
// false), no price is known (empty strings), and a restore finds nothing. No event of a purchase is ever sent.
using UnityEngine;

public class PurchaserIAP : MonoBehaviour
{
    public bool BuyIAPNonConsumable(string iapType)
    {
        PurchaseFailed(iapType);
        return false;
    }

    public void BuyAllCharacters()
    {
        PurchaseFailed("all characters");
    }

    public void BuyFullGame()
    {
        PurchaseFailed("full game");
    }

    public void BuyConsumable(int consumableNum)
    {
        PurchaseFailed("consumable " + consumableNum);
    }

    public void RestorePurchases()
    {
        Debug.Log("PurchaserIAP: restore found no purchases: no store is available");
    }

    public string GetPriceStringForNonConsumable(string iapType)
    {
        return string.Empty;
    }

    public string GetPriceStringForGameUnlock()
    {
        return string.Empty;
    }

    public string GetIAPConsumablePrice(int consumableNum)
    {
        return string.Empty;
    }

    private void PurchaseFailed(string product)
    {
        Debug.Log("PurchaserIAP: purchase of " + product + " failed: no store is available");
    }
}
