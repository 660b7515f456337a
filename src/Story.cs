/*
 * Serializable settings for one story level, its opponents and rewards.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Story{
	public int level;
	public GameType gametype;
	public MILETYPE miletype;
	public int required_car_level;
	public float target_time;
	/// <summary>
	/// Starts empty, never null, when constructed.
	/// </summary>
	public List<RealCar> oppoents = new List<RealCar>();
	public int rewardCash;
	public int rewardCoins;
	public int difficult;
}
