/*
 * Maps experience to levels using a table of rising thresholds. init must run before either
 * lookup, because it fills m_xps.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class LevelManager : MonoBehaviour
{
	[NonSerialized]
	private static int max_level = 10;
	[System.NonSerialized]
	private static UnityScript.Lang.Array m_xps;

	public static void init()
	{
		m_xps = new UnityScript.Lang.Array();
		m_xps.Push(0);
		m_xps.Push(30000);
		m_xps.Push(80000);
		m_xps.Push(120000);
		m_xps.Push(250000);
		m_xps.Push(510000);
		m_xps.Push(750000);
		m_xps.Push(1300000);
		m_xps.Push(2300000);
		m_xps.Push(3000000);
		m_xps.Push(8000000);
		m_xps.Push(80000000);
	}

	/// <summary>
	/// Starts at index max_level (10) and steps down until the threshold is at or below xp, then
	/// returns that index plus 1. For example, xp = 100000 stops at index 2 (80000) and gives level
	/// 3, and xp = 0 gives level 1. Negative xp gives 9. The last entry, 80000000, is never reached
	/// by this search.
	/// </summary>
	public static int get_level_from_xp(int xp)
	{
		int level;
		if (xp >= 0)
		{
			int i = max_level;
			for (int v = RuntimeServices.UnboxInt32(m_xps[i]); xp < v; v = RuntimeServices.UnboxInt32(m_xps[i]))
			{
				i--;
			}
			level = i + 1;
		}
		else
		{
			level = max_level - 1;
		}
		return level;
	}

	/// <summary>
	/// Returns the threshold stored at that index, which get_level_from_xp reports as level + 1.
	/// For example, get_xp_from_level(2) returns 80000, and 80000 maps to level 3.
	/// </summary>
	public static int get_xp_from_level(int level)
	{
		return RuntimeServices.UnboxInt32(m_xps[level]);
	}

	public virtual void Main()
	{
	}
}
