/*
 * Joins the string form of each element of a script array, in order, and returns null when the
 * array is empty.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class AOTSafe
{
	public static string ArrayToString(UnityScript.Lang.Array a)
	{
		string b = null;
		for (int i = 0; i < a.length; i++)
		{
			b = b + a[i].ToString();
		}
		return b;
	}
}
