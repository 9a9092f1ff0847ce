// Stand-in for the Android billing plug-in (AndroidPurchases): it answers unpaid, so nothing is
// delivered. Only a test's own call may set it paid; then it delivers what was bought.
using UnityEngine;

public static class AndroidPurchases
{
    public static bool paid;
    static bool adsRemoved;

    public static void PurchaseItem(string sku)
    {
        if (!paid)
        {
            Debug.Log("Billing: purchase of " + sku + " not completed");
            return;
        }
        if (sku == "removeads")
        {
            adsRemoved = true;
            GameObject.FindWithTag("Player").SendMessage("adremove");
        }
        else GameObject.FindWithTag("Player").SendMessage("addcurrency", int.Parse(sku.Replace("credits", "")));
    }

    public static void RestoreTransactions()
    {
        if (adsRemoved) GameObject.FindWithTag("Player").SendMessage("adremove");
        else Debug.Log("Billing: nothing to restore");
    }
}
