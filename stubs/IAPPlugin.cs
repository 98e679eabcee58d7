// Stand-in for the in-app purchase store's plugin (IAPPlugin). The store answers unpaid: nothing
// here raises the purchase event, but a test's own call to AnnounceTestPurchase.
using System;

public static class IAPPlugin {

	// Raised with the product id of a successful purchase.
	public static event Action<string> onPurchaseSuccessfullEvent;

	public static void AnnounceTestPurchase (string productId) {
		if (onPurchaseSuccessfullEvent != null)
			onPurchaseSuccessfullEvent (productId);
	}
}
