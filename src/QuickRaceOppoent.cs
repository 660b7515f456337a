/*
 * Keeps opponent cars in three tables of 30 buckets each. addOppoent fills them, and the getters
 * choose a random car from them. Quick-race buckets are keyed by level and stage together. Story
 * buckets are keyed by level alone and hold a time beside each car at the same position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[Serializable]
public class QuickRaceOppoent : MonoBehaviour{
	[NonSerialized]
	static Dictionary<int, Array> oppoents;
	[NonSerialized]
	static Dictionary<int, Array> story_oppoents;
	[NonSerialized]
	static Dictionary<int, Array> story_oppoents_time;

	public static void init() 	{
		Debug.Log ("........................................... quickraceOppoent init");
		oppoents = new Dictionary<int, Array>();
		story_oppoents = new Dictionary<int, Array>();
		story_oppoents_time = new Dictionary<int, Array>();
		// Buckets 0 to 29 exist for both key schemes; other keys are not in the dictionaries.
		for (int i = 0; i < 30; ++i) {
			oppoents[i] = new Array();
			story_oppoents[i] = new Array();
			story_oppoents_time[i] = new Array();
		}
	}

	public static RealCar getStoryOppoent(int level, float t) {
		var length = story_oppoents[level].length;
		// Random.Range with ints excludes the upper bound, so i runs from 0 to length-1.
		var i = UnityEngine.Random.Range(0, length);
		// Keeps drawing random picks until the chosen car's stored time is at least t. Cars and
		// times line up because addOppoent pushes them together.
		for (var time = RuntimeServices.UnboxSingle(story_oppoents_time[level][i]); time < t; time = RuntimeServices.UnboxSingle(story_oppoents_time[level][i])) {
			i = UnityEngine.Random.Range(0, length);
		}
		return (RealCar)story_oppoents[level][i];
	}

	public static RealCar getOppoent(int level, int stage) 	{
		// Three stages per level: level 2 stage 1 uses key 4.
		var key = (level - 1) * 3 + stage;
		var length = oppoents[key].length;
		var i = UnityEngine.Random.Range(0, length);
		Debug.Log(" get Oppoent " + level + " " + stage + " " + length + " " + i);
		Debug.Log("........................................... get oppentent " + key);
		return (RealCar)oppoents[key][i];
	}

	public static void addOppoent (int level, int stage, int carindex, int skill, int i0, int i1, int i2, int i3, int i4, int i5, float t)	{
		var key = (level - 1) * 3 + stage;
		// Each call adds the car to both tables as separate RealCar objects and adds t at the same
		// position in the time list.
		oppoents[key].Push(new RealCar(-1, carindex, 0, skill, i0, i1, i2, i3, i4,  i5));
		story_oppoents[level].Push(new RealCar(-1, carindex, 0, skill, i0, i1, i2, i3, i4,  i5));
		story_oppoents_time[level].Push(t);
	}

	public virtual void  Main() {
	}
}
