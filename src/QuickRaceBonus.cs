/*
 * Holds a flat table of 40 quick-race cash rewards, four for each level, which Init must fill
 * before getCash reads it; Money.Awake calls Init. getCash takes the entry for a level and stage
 * and rounds it down.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

[Serializable]
public class QuickRaceBonus : MonoBehaviour{
	[NonSerialized]
	public static Array cash;

	public static float  getCash(int level, int stage, MILETYPE miletype) {
		// The index is (level-1)*4+stage, so level 1 stage 0 reads entry 0 and level 2 stage 1
		// reads entry 5.
		var maxcash = RuntimeServices.UnboxSingle(cash[(level-1) * 4 + stage]);
		// Drops the fraction, so 246.15384 gives 246.
		maxcash = Mathf.Floor ((maxcash));
		return maxcash;
	}  

	public static int  getCoins(int level, int stage, MILETYPE miletype) {		
		// Ignores its arguments and always returns 0.
		return 0;
	}

	public static void  Init()
	{
		// A new array replaces the old one, so a second call does not append a duplicate set.
		cash = new Array();
		cash.Push(246.15384f);
		cash.Push(384.6154f);			
		cash.Push(500);
		cash.Push(2050);
		cash.Push(448);
		cash.Push(700);
		cash.Push(875);
		cash.Push(3587.5f);
		cash.Push(652.8f);
		cash.Push(1020);
		cash.Push(1275);
		cash.Push(5227.5f);
		cash.Push(938.6667f);
		cash.Push(1466.6666f);
		cash.Push(1833.3334f);
		cash.Push(7516.6665f);
		cash.Push(1109.3334f);
		cash.Push(1733.3334f);
		cash.Push(2166.6667f);
		cash.Push(8883.333f);
		cash.Push(1280);
		cash.Push(2000);
		cash.Push(2500);
		cash.Push(10250);
		cash.Push(1450.6666f);
		cash.Push(2266.6667f);
		cash.Push(2833.3333f);
		cash.Push(11616.667f);
		cash.Push(1621.3334f);
		cash.Push(2533.3333f);
		cash.Push(3166.6667f);
		cash.Push(12983.333f);
		cash.Push(35840);
		cash.Push(56000);
		cash.Push(56000);
		cash.Push(229600);
		cash.Push(56000);
		cash.Push(400000);
		cash.Push(400000);
		cash.Push(1640000);
	}

	public virtual void  Main() {
	}
}
