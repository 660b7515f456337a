/*
 * Opens a given URL with Unity's Application.OpenURL.
 */
using UnityEngine;

namespace Racing
{
	public class CallJavaCode
	{
		public void jumpMarketCSharp(string url)
		{
			Application.OpenURL(url);
		}
	}
}
