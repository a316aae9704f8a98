// Stand-in for the in-app billing service, not the real SDK: prints each purchase request and answers unpaid (no PlayerPrefs change).
using UnityEngine;

public class GameBillingManagerExample
{
	public static bool isInited;

	public static void init()
	{
		isInited = true;
		Debug.Log("GameBillingManagerExample: init");
	}

	public static void purchase(string id)
	{
		Debug.Log("GameBillingManagerExample: purchase " + id + " (unpaid)");
	}
}
