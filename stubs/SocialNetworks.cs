// Stand-in for the sharing plugin: there is no share sheet here, so what would be shared is printed.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Debug.Log("shared: " + title + " " + url);
	}
}
