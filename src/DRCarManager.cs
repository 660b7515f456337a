/*
 * Keeps every DRCar in a static table keyed by its index. Adding a car whose index is already
 * present replaces the earlier entry, and asking for an index that was never added throws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class DRCarManager
{
	[System.NonSerialized]
	private static Dictionary<int, DRCar> cars = new Dictionary<int, DRCar>();

	public static DRCar getCar(int index)
	{
		return cars[index];
	}

	public static void addCar(DRCar car)
	{
		cars[car.index] = car;
	}
}
