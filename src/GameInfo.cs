/*
 * Static race state shared across scenes: race and game type, distance, difficulty, bonus rewards,
 * the player's car index, target and best times, and the cars and results of the current race.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class GameInfo
{
	[System.NonSerialized]
	public static RACETYPE racetype;

	[System.NonSerialized]
	public static GameType gametype;

	[System.NonSerialized]
	public static MILETYPE miles;

	[System.NonSerialized]
	public static int bonuscoins;

	[System.NonSerialized]
	public static int bounscash;

	[System.NonSerialized]
	public static GameResult result;

	[System.NonSerialized]
	public static int mycarindex;

	[System.NonSerialized]
	public static DifficultType difficult;

	[System.NonSerialized]
	public static float targetTime;

	[System.NonSerialized]
	public static float best14time;

	[System.NonSerialized]
	public static float best12time;

	[System.NonSerialized]
	public static List<GameCar> cars = new List<GameCar>();

	[System.NonSerialized]
	public static List<GameResult> results = new List<GameResult>();

	/// <summary>
	/// Empties both lists and sets the two best times to 1000 rather than zero. racetype, gametype,
	/// difficult, rewards and result keep their values.
	/// </summary>
	public static void Clear()
	{
		cars.Clear();
		results.Clear();
		best14time = 1000f;
		best12time = 1000f;
	}
}
