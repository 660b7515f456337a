// Stand-ins for the small plug-ins: GrayscaleEffect (an image effect: draws nothing here),
// TapjoyPlugin (an offer wall: does nothing) and GoogleIAB (Google Play billing). Billing answers
// unpaid: a purchase is logged and nothing is bought. Only a test may set paid; then, as the
// device plug-in does, the purchase reaches GooglePurchaseSucced.purchaseSucced(sku).
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour { }

public class TapjoyPlugin : MonoBehaviour { }

public static class GoogleIAB
{
	public static bool paid;

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("billing: purchase " + sku + (paid ? ": paid" : ": unpaid, nothing bought"));
		if (paid) GameObject.Find("GooglePurchaseSucced").SendMessage("purchaseSucced", sku);
	}
}
