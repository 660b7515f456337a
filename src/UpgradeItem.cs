/*
 * One upgrade step for a car: its type and level, its cash and gold values, and the power, weight,
 * grip and time changes that RealCar.resetCarInfo adds together.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class UpgradeItem
{
	public UpgradType type;

	public int level;

	public int cash;

	public int gold;

	public int deltaPower;

	public int deltaWeight;

	public int deltaGrip;

	public float deltaTime;

	public UpgradeItem(UpgradType t, int l, int c, int g, int p, int w, int gr, float time)
	{
		type = t;
		level = l;
		cash = c;
		gold = g;
		deltaPower = p;
		deltaWeight = w;
		deltaGrip = gr;
		deltaTime = time;
	}
}
