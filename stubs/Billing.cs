// Stand-in for the in-app billing plugin: there is no store here, so it answers unpaid. A purchase
// raises no verified purchase, and a new INABResult's code is neither OK nor ITEM_ALREADY_OWNED,
// unless a test's own call sets storeAnswer. No start, setting or example sets it.
using UnityEngine;

public enum INABResponse { OK, USER_CANCELED, ITEM_ALREADY_OWNED }

public class INABResult
{
	public INABResponse code = INABManager.storeAnswer;
}

public class INABPurchase
{
}

public static class INABSListener
{
	public static event System.Action<string, string> veryficationEvent;

	internal static void Verified(string data, string signature)
	{
		if (veryficationEvent != null) veryficationEvent(data, signature);
	}
}

public static class INABManager
{
	public static INABResponse storeAnswer = INABResponse.USER_CANCELED;

	public static void initialize(string publicKey)
	{
		Debug.Log("billing started with key " + publicKey);
	}

	public static void purchase(string sku)
	{
		Debug.Log("purchase " + sku + ": " + storeAnswer);
		if (storeAnswer == INABResponse.OK || storeAnswer == INABResponse.ITEM_ALREADY_OWNED) INABSListener.Verified(sku, "");
	}
}
