/*
 * Holds one car's price, level, engine, gearing and handling figures, plus its upgrade lists and
 * paint options, with engine defaults set in the constructor. The constructor creates an empty
 * upgrade list for each of six categories. addUpgradItem appends to a category's list and
 * getUpdateItem reads from it. The colors list starts empty, so canChangeColor is false until
 * addColor2 adds a color.
 */
using System;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class DRCar
{
	public int index;

	public string name;

	public string brand;

	public string shortname;

	public int gold;

	public int cash;

	public int lvl;

	public float forceMultiplier;

	public float minRPM;

	public float maxRPM;

	public float maxPowerRPM;

	public float maxTorque;

	public float maxTorqueRPM;

	public float finalGearRatio;

	public float weight;

	public float grip;

	public float engineInertia;

	public int gearNumber;

	public float gear1;

	public float gear2;

	public float gear3;

	public float gear4;

	public float gear5;

	public float gear6;

	public float gear7;

	public float gear8;

	public float maxPower;

	public float finalRatio;

	public int colorNumber;

	/// <summary>
	/// Keyed by upgrade category; each list keeps items in push order, so getUpdateItem's level is
	/// a zero-based push position.
	/// </summary>
	public Dictionary<UpgradType, UnityScript.Lang.Array> upgrads;

	public List<DRCarColor> colors;

	public int displayseq;

	public int realcash;

	public int texturecolor;

	public DRCar()
	{
		index = 0;
		name = string.Empty;
		brand = string.Empty;
		minRPM = 1500f;
		maxRPM = 7000f;
		maxTorque = 177f;
		maxTorqueRPM = 4000f;
		finalGearRatio = 3.65f;
		weight = 1267f;
		grip = 6000f;
		engineInertia = 0.10815f;
		// addUpgradItem and getUpdateItem index this dictionary directly, so an item whose type is
		// not added below throws KeyNotFoundException.
		upgrads = new Dictionary<UpgradType, UnityScript.Lang.Array>();
		upgrads[UpgradType.ENGINE] = new UnityScript.Lang.Array();
		upgrads[UpgradType.TURBO] = new UnityScript.Lang.Array();
		upgrads[UpgradType.INTAKE] = new UnityScript.Lang.Array();
		upgrads[UpgradType.BODY] = new UnityScript.Lang.Array();
		upgrads[UpgradType.TIRES] = new UnityScript.Lang.Array();
		upgrads[UpgradType.NITOUS] = new UnityScript.Lang.Array();
		colors = new List<DRCarColor>();
		colorNumber = 0;
	}

	public virtual void addUpgradItem(UpgradeItem item)
	{
		// Appends to the end of the category's list, e.g. the third ENGINE item pushed becomes
		// level 2.
		upgrads[item.type].Push(item);
	}

	public virtual void addColor2(DRCarColor color)
	{
		colors.Add(color);
	}

	public virtual void addColor(int color)
	{
	}

	public virtual object getUpdateItem(UpgradType type, int level)
	{
		return upgrads[type][level];
	}

	public virtual bool canChangeColor()
	{
		return (colors.Count > 0) ? true : false;
	}
}
[Serializable]
public class DRCarColor
{
	public int color_index;

	public int color_num;

	public int r;

	public int g;

	public int b;

	public int r2;

	public int g2;

	public int b2;

	public int r3;

	public int g3;

	public int b3;

	public int r4;

	public int g4;

	public int b4;

	/// <summary>
	/// Sets only two RGB triples; r3 to b4 stay 0. Both constructors set color_num to 1 regardless
	/// of how many triples are given.
	/// </summary>
	public DRCarColor(int ci, int rr, int gg, int bb, int rrr, int ggg, int bbb)
	{
		color_index = ci;
		color_num = 1;
		r = rr;
		g = gg;
		b = bb;
		r2 = rrr;
		g2 = ggg;
		b2 = bbb;
	}

	public DRCarColor(int ci, int rr, int gg, int bb, int rr2, int gg2, int bb2, int rr3, int gg3, int bb3, int rr4, int gg4, int bb4)
	{
		color_index = ci;
		color_num = 1;
		r = rr;
		g = gg;
		b = bb;
		r2 = rr2;
		g2 = gg2;
		b2 = bb2;
		r3 = rr3;
		g3 = gg3;
		b3 = bb3;
		r4 = rr4;
		g4 = gg4;
		b4 = bb4;
	}
}
