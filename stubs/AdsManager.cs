// Stand-in for the ads plugin: there is no ad network here, so an interstitial is only printed.
using UnityEngine;

public class AdsManager
{
	public static AdsManager SharedObject()
	{
		return new AdsManager();
	}

	public void ShowAdmobInterstitial()
	{
		Debug.Log("ad: interstitial shown");
	}
}
