/*
 * Holds the player's lifetime race totals in static fields and moves them to and from PlayerPrefs
 * under keys prefixed gs_. Load overwrites all nine fields, and Save writes all nine back and then
 * flushes PlayerPrefs.
 */
using System;
using UnityEngine;

/// <summary>The player's figures that the profile shows and the result screen adds to.</summary>
[Serializable]
public class GeneralStat
{
	[NonSerialized]
	public static int win;

	[NonSerialized]
	public static int totalgames;

	/// <summary>
	/// Load's default for a missing key is also 1000, so a profile that was never saved reads the
	/// same as a fresh start.
	/// </summary>
	[NonSerialized]
	public static float best4time = 1000f;

	[NonSerialized]
	public static float best2time = 1000f;

	[NonSerialized]
	public static int totalcashearned;

	[NonSerialized]
	public static int totalcoinsearned;

	[NonSerialized]
	public static int totalperfectshift;

	[NonSerialized]
	public static float totalmiles;

	[NonSerialized]
	public static int upgradeinstalled;

	/// <summary>
	/// Each default equals the field's initial value, so missing keys change nothing.
	/// </summary>
	public static void Load()
	{
		win = PlayerPrefs.GetInt("gs_win", 0);
		totalgames = PlayerPrefs.GetInt("gs_totalgames", 0);
		best4time = PlayerPrefs.GetFloat("gs_best4time", 1000f);
		best2time = PlayerPrefs.GetFloat("gs_best2time", 1000f);
		totalcashearned = PlayerPrefs.GetInt("gs_totalcashearned", 0);
		totalcoinsearned = PlayerPrefs.GetInt("gs_totalcoinsearned", 0);
		totalperfectshift = PlayerPrefs.GetInt("gs_totalperfectshift", 0);
		totalmiles = PlayerPrefs.GetFloat("gs_totalmiles", 0);
		upgradeinstalled = PlayerPrefs.GetInt("gs_upgradeinstalled", 0);
	}

	public static void Save()
	{
		PlayerPrefs.SetInt("gs_win", win);
		PlayerPrefs.SetInt("gs_totalgames", totalgames);
		PlayerPrefs.SetFloat("gs_best4time", best4time);
		PlayerPrefs.SetFloat("gs_best2time", best2time);
		PlayerPrefs.SetInt("gs_totalcashearned", totalcashearned);
		PlayerPrefs.SetInt("gs_totalcoinsearned", totalcoinsearned);
		PlayerPrefs.SetInt("gs_totalperfectshift", totalperfectshift);
		PlayerPrefs.SetFloat("gs_totalmiles", totalmiles);
		PlayerPrefs.SetInt("gs_upgradeinstalled", upgradeinstalled);
		// Flushes the values set above; without it they stay only in memory.
		PlayerPrefs.Save();
	}
}
