/*
 * Represents one car: a DRCar base found by index, a color, a skill value and six upgrade levels,
 * i0 to i5. resetCarInfo derives cash, coins, power, weight, grip, nitrous time, price and level
 * from these fields. Every constructor calls it, and so does each upgrade change. The car's index
 * must therefore already be in DRCarManager, and LevelManager must be initialized, before a
 * RealCar is built. toJson writes the stored fields as JSON text, and the Hashtable constructor
 * reads them back.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class RealCar
{
	public int id;

	public int index;

	public int color;

	public int i0;

	public int i1;

	public int i2;

	public int i3;

	public int i4;

	public int i5;

	public DRCar car;

	public float weight;

	public float power;

	public float grip;

	public int level;

	public int xp;

	public int price;

	public int totalCash;

	public int totalCoins;

	public bool hasNiro;

	public float nirotime;

	public int skill;

	/// <summary>
	/// Builds a car with no id, no color and no upgrades: id and color are -1 and every level is 0.
	/// </summary>
	public RealCar(int carindex)
	{
		id = -1;
		index = carindex;
		color = -1;
		i0 = 0;
		i1 = 0;
		i2 = 0;
		i3 = 0;
		i4 = 0;
		i5 = 0;
		skill = 0;
		car = DRCarManager.getCar(carindex);
		resetCarInfo();
	}

	/// <summary>
	/// Reads the keys id, i, c and i0 to i5. The sk key that toJson writes is not read here, so
	/// skill starts at 0.
	/// </summary>
	public RealCar(System.Collections.Hashtable table)
	{
		id = RuntimeServices.UnboxInt32(table["id"]);
		index = RuntimeServices.UnboxInt32(table["i"]);
		color = RuntimeServices.UnboxInt32(table["c"]);
		i0 = RuntimeServices.UnboxInt32(table["i0"]);
		i1 = RuntimeServices.UnboxInt32(table["i1"]);
		i2 = RuntimeServices.UnboxInt32(table["i2"]);
		i3 = RuntimeServices.UnboxInt32(table["i3"]);
		i4 = RuntimeServices.UnboxInt32(table["i4"]);
		i5 = RuntimeServices.UnboxInt32(table["i5"]);
		skill = 0;
		car = DRCarManager.getCar(index);
		resetCarInfo();
	}

	public RealCar(int sid, int ind, int c, int u0, int u1, int u2, int u3, int u4, int u5)
	{
		id = sid;
		index = ind;
		color = c;
		i0 = u0;
		i1 = u1;
		i2 = u2;
		i3 = u3;
		i4 = u4;
		i5 = u5;
		skill = 0;
		car = DRCarManager.getCar(index);
		resetCarInfo();
	}

	public RealCar(int sid, int ind, int c, int sk, int u0, int u1, int u2, int u3, int u4, int u5)
	{
		id = sid;
		index = ind;
		color = c;
		i0 = u0;
		i1 = u1;
		i2 = u2;
		i3 = u3;
		i4 = u4;
		i5 = u5;
		skill = sk;
		car = DRCarManager.getCar(index);
		resetCarInfo();
	}

	public virtual int getCash()
	{
		return car.cash;
	}

	public virtual int getGold()
	{
		return car.gold;
	}

	/// <summary>
	/// Any color of 0 or less, including the -1 default, gives index 0.
	/// </summary>
	public virtual int getColorIndex()
	{
		if (color <= 0)
		{
			return 0;
		}
		else
		{
			return color;
		}
	}

	/// <summary>
	/// Starts from the DRCar base values and adds the items at levels 0 to n-1 of each type, where
	/// n is that type's current level. For example, i0 = 2 adds engine items 0 and 1. Only intake
	/// items add to totalCoins. Nitrous items add only cash and time, and they set hasNiro.
	/// </summary>
	public virtual void resetCarInfo()
	{
		totalCash = car.realcash;
		totalCoins = 0;
		power = car.maxPower;
		weight = car.weight;
		grip = car.grip;
		hasNiro = false;
		nirotime = 0;
		UpgradeItem item = null;
		int i = 0;
		for (; i < i0; i++)
		{
			item = (UpgradeItem)getUpdateItem(UpgradType.ENGINE, i);
			totalCash = totalCash + item.cash;
			power = power + item.deltaPower;
			weight = weight + item.deltaWeight;
			grip = grip + item.deltaGrip;
		}
		i = 0;
		for (; i < i1; i++)
		{
			item = (UpgradeItem)getUpdateItem(UpgradType.TURBO, i);
			totalCash = totalCash + item.cash;
			power = power + item.deltaPower;
			weight = weight + item.deltaWeight;
			grip = grip + item.deltaGrip;
		}
		i = 0;
		for (; i < i2; i++)
		{
			item = (UpgradeItem)getUpdateItem(UpgradType.INTAKE, i);
			totalCash = totalCash + item.cash;
			totalCoins = totalCoins + item.gold;
			power = power + item.deltaPower;
			weight = weight + item.deltaWeight;
			grip = grip + item.deltaGrip;
		}
		i = 0;
		for (; i < i3; i++)
		{
			item = (UpgradeItem)getUpdateItem(UpgradType.BODY, i);
			totalCash = totalCash + item.cash;
			power = power + item.deltaPower;
			weight = weight + item.deltaWeight;
			grip = grip + item.deltaGrip;
		}
		i = 0;
		for (; i < i4; i++)
		{
			item = (UpgradeItem)getUpdateItem(UpgradType.TIRES, i);
			totalCash = totalCash + item.cash;
			power = power + item.deltaPower;
			weight = weight + item.deltaWeight;
			grip = grip + item.deltaGrip;
		}
		if (i5 > 0)
		{
			hasNiro = true;
			i = 0;
			for (; i < i5; i++)
			{
				item = (UpgradeItem)getUpdateItem(UpgradType.NITOUS, i);
				totalCash = totalCash + item.cash;
				nirotime = nirotime + item.deltaTime;
			}
		}
		// price is the total cash value, and it is also passed to the XP table to get level.
		price = totalCash;
		level = LevelManager.get_level_from_xp(price);
	}

	/// <summary>
	/// Builds a compact object such as
	/// {"id":-1,"i":100,"c":-1,"i0":0,"i1":0,"i2":0,"i3":0,"i4":0,"i5":0,"sk":0} from pieces joined
	/// by AOTSafe. The two print calls only log text.
	/// </summary>
	public virtual string toJson()
	{
		Builtins.print("var a = new Array();");
		UnityScript.Lang.Array a = new UnityScript.Lang.Array();
		a.push("{");
		a.push("\"id\":");
		a.push(id);
		a.push(",");
		a.push("\"i\":");
		a.push(index);
		a.push(",");
		a.push("\"c\":");
		a.push(color);
		a.push(",");
		a.push("\"i0\":");
		a.push(i0);
		a.push(",");
		a.push("\"i1\":");
		a.push(i1);
		a.push(",");
		a.push("\"i2\":");
		a.push(i2);
		a.push(",");
		a.push("\"i3\":");
		a.push(i3);
		a.push(",");
		a.push("\"i4\":");
		a.push(i4);
		a.push(",");
		a.push("\"i5\":");
		a.push(i5);
		a.push(",");
		a.push("\"sk\":");
		a.push(skill);
		a.push("}");
		Builtins.print("return a.join('');");
		return AOTSafe.ArrayToString(a);
	}

	/// <summary>
	/// Returns 0 for any type not listed.
	/// </summary>
	public virtual int getLevel(UpgradType type)
	{
		int level = 0;
		if (type == UpgradType.ENGINE)
		{
			level = i0;
		}
		else
		{
			if (type == UpgradType.TURBO)
			{
				level = i1;
			}
			else
			{
				if (type == UpgradType.INTAKE)
				{
					level = i2;
				}
				else
				{
					if (type == UpgradType.BODY)
					{
						level = i3;
					}
					else
					{
						if (type == UpgradType.TIRES)
						{
							level = i4;
						}
						else
						{
							if (type == UpgradType.NITOUS)
							{
								level = i5;
							}
						}
					}
				}
			}
		}
		return level;
	}

	/// <summary>
	/// Raises the level of one type by one, up to a maximum of 5, then recomputes the derived
	/// stats.
	/// </summary>
	public virtual void updateItem(UpgradType type)
	{
		if (type == UpgradType.ENGINE)
		{
			i0++;
			if (i0 > 5)
			{
				i0 = 5;
			}
		}
		else
		{
			if (type == UpgradType.TURBO)
			{
				i1++;
				if (i1 > 5)
				{
					i1 = 5;
				}
			}
			else
			{
				if (type == UpgradType.INTAKE)
				{
					i2++;
					if (i2 > 5)
					{
						i2 = 5;
					}
				}
				else
				{
					if (type == UpgradType.BODY)
					{
						i3++;
						if (i3 > 5)
						{
							i3 = 5;
						}
					}
					else
					{
						if (type == UpgradType.TIRES)
						{
							i4++;
							if (i4 > 5)
							{
								i4 = 5;
							}
						}
						else
						{
							if (type == UpgradType.NITOUS)
							{
								i5++;
								if (i5 > 5)
								{
									i5 = 5;
								}
							}
						}
					}
				}
			}
		}
		resetCarInfo();
	}

	/// <summary>
	/// Lowers the level of one type by one, down to a minimum of 0, then recomputes the derived
	/// stats.
	/// </summary>
	public virtual void removeItem(UpgradType type)
	{
		if (type == UpgradType.ENGINE)
		{
			i0--;
			if (i0 < 0)
			{
				i0 = 0;
			}
		}
		else
		{
			if (type == UpgradType.TURBO)
			{
				i1--;
				if (i1 < 0)
				{
					i1 = 0;
				}
			}
			else
			{
				if (type == UpgradType.INTAKE)
				{
					i2--;
					if (i2 < 0)
					{
						i2 = 0;
					}
				}
				else
				{
					if (type == UpgradType.BODY)
					{
						i3--;
						if (i3 < 0)
						{
							i3 = 0;
						}
					}
					else
					{
						if (type == UpgradType.TIRES)
						{
							i4--;
							if (i4 < 0)
							{
								i4 = 0;
							}
						}
						else
						{
							if (type == UpgradType.NITOUS)
							{
								i5--;
								if (i5 < 0)
								{
									i5 = 0;
								}
							}
						}
					}
				}
			}
		}
		resetCarInfo();
	}

	/// <summary>
	/// Returns the item at the current level. resetCarInfo has only counted items below that level,
	/// so this is the next step not yet counted.
	/// </summary>
	public virtual object getUpdateItem(UpgradType type)
	{
		return getUpdateItem(type, getLevel(type));
	}

	public virtual object getUpdateItem(UpgradType type, int l)
	{
		return car.getUpdateItem(type, l);
	}
}
