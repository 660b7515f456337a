/*
 * Pairs a RealCar with an opponent skill value. The longer constructor also stores recorded action
 * and time arrays, a starting rpm and a result time.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class GameCar
{
	public RealCar car;

	public int opponentDriverSkill;

	public UnityScript.Lang.Array action;

	public UnityScript.Lang.Array time;

	public int startrpm;

	public int resulttime;

	/// <summary>
	/// Leaves action and time null and startrpm and resulttime at zero.
	/// </summary>
	public GameCar(RealCar mineCar, int driverskill)
	{
		car = mineCar;
		opponentDriverSkill = driverskill;
	}

	public GameCar(RealCar mineCar, int driverskill, UnityScript.Lang.Array a, UnityScript.Lang.Array t, int start, int re)
	{
		car = mineCar;
		opponentDriverSkill = driverskill;
		action = a;
		time = t;
		startrpm = start;
		resulttime = re;
	}
}
