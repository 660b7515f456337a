/*
 * Builds the static list of traffic cars for a race from the settings in GameInfo. init clears the
 * list and leaves it empty for drag races and tutorials. Otherwise it moves a distance z forward
 * from 270 and places a row of one to three cars at each step until z reaches 5000. Difficulty
 * sets both the gap between rows and how many cars a row holds. raondomNumber supplies distinct
 * lane indices for rows with more than one car.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class GameLevel : MonoBehaviour
{
	[System.NonSerialized]
	public static List<StreetCar> cars = new List<StreetCar>();

	/// <summary>
	/// Returns four floats whose first n entries are distinct lane indices from 0 to 3 in random
	/// order; the rest stay 0. Each pick is redrawn until it hits an unused slot, which is then
	/// marked -1. n must be from 0 to 4. For example, n = 3 could give {2, 0, 3, 0}.
	/// </summary>
	public static float[] raondomNumber(int n)
	{
		float[] numbers = new float[4];
		numbers[0] = 0;
		numbers[1] = 0;
		numbers[2] = 0;
		numbers[3] = 0;
		float[] used = new float[4];
		int i = 0;
		used[0] = 0;
		used[1] = 1;
		used[2] = 2;
		used[3] = 3;
		for (; i < n; i++)
		{
			int index = UnityEngine.Random.Range(0, 4);
			for (; index > 3 || index < 0 || used[index] < 0; index = UnityEngine.Random.Range(0, 4))
			{
			}
			numbers[i] = used[index];
			used[index] = -1;
		}
		return numbers;
	}

	public static void init()
	{
		// The x positions of the four lanes, indexed by the values raondomNumber returns.
		float[] pos = new float[4];
		pos[0] = -5.63f;
		pos[1] = 1.2f;
		pos[2] = 7.6f;
		pos[3] = 14.63f;
		cars.Clear();
		if (GameInfo.gametype == GameType.DRAG)
		{
			return;
		}
		if (GameInfo.racetype == RACETYPE.TUTORIAL)
		{
			return;
		}
		// Five shared models built from car indices 100 to 104, so those indices must already be
		// in DRCarManager. Every traffic car refers to one of these five RealCar objects.
		RealCar[] models = new RealCar[5];
		models[0] = new RealCar(100);
		models[1] = new RealCar(101);
		models[2] = new RealCar(102);
		models[3] = new RealCar(103);
		models[4] = new RealCar(104);
		int i = 0;
		int z = 270;
		int spacing = 100;
		// Row gap by difficulty: Rookie 100, Amateur 140, Pro 150. Any other difficulty keeps 100.
		if (GameInfo.difficult == DifficultType.Rookie)
		{
			spacing = 100;
		}
		else
		{
			if (GameInfo.difficult == DifficultType.Amateur)
			{
				spacing = 140;
			}
			else if (GameInfo.difficult == DifficultType.Pro)
			{
				spacing = 150;
			}
		}
		UnityEngine.Debug.Log("GameInfo.difficult ................................... Amateur " + GameInfo.difficult);
		// z is checked before it advances, so the last row can land past 5000. For example, at z =
		// 4990 with a gap of 150 it lands near 5140.
		while (z < 5000)
		{
			int n = 0;
			// r runs from 0 to 9. Amateur gives one car for r below 7 (70%) and two otherwise. Pro
			// gives one car for r below 3, two for r below 7, and three otherwise. Any other
			// difficulty leaves n at 0, so z advances with no car placed.
			int r = UnityEngine.Random.Range(0, 10);
			if (GameInfo.difficult == DifficultType.Rookie)
			{
				n = 1;
			}
			else
			{
				if (GameInfo.difficult == DifficultType.Amateur)
				{
					if (r < 7)
					{
						n = 1;
					}
					else
					{
						n = 2;
					}
				}
				else if (GameInfo.difficult == DifficultType.Pro)
				{
					if (r < 3)
					{
						n = 1;
					}
					else
					{
						if (r < 7)
						{
							n = 2;
						}
						else
						{
							n = 3;
						}
					}
				}
			}
			// The integer RandomRange excludes its top value, so the jitter runs from -20 to 19.
			// An Amateur first row lands between 390 and 429.
			z = z + spacing + UnityEngine.Random.RandomRange(-20, 20);
			float[] lanes = GameLevel.raondomNumber(3);
			if (n == 1)
			{
				// A lone car is not bound to a lane: its x is uniform in -8.6 to 15.4.
				float x = UnityEngine.Random.value * 24 - 8.6f;
				GameLevel.cars.Add(new StreetCar(i++, models[UnityEngine.Random.RandomRange(0, 5)], x, z, 0));
			}
			else
			{
				if (n == 2)
				{
					// Cars in the same row take distinct lanes and each is shifted from -50 to 49
					// along z. Ids come from i, which counts up from 0 across the whole road.
					GameLevel.cars.Add(new StreetCar(i++, models[UnityEngine.Random.RandomRange(0, 5)], pos[(int)lanes[0]], z + UnityEngine.Random.RandomRange(-50, 50), 0));
					GameLevel.cars.Add(new StreetCar(i++, models[UnityEngine.Random.RandomRange(0, 5)], pos[(int)lanes[1]], z + UnityEngine.Random.RandomRange(-50, 50), 0));
				}
				else
				{
					if (n == 3)
					{
						GameLevel.cars.Add(new StreetCar(i++, models[UnityEngine.Random.RandomRange(0, 5)], pos[(int)lanes[0]], z + UnityEngine.Random.RandomRange(-50, 50), 0));
						GameLevel.cars.Add(new StreetCar(i++, models[UnityEngine.Random.RandomRange(0, 5)], pos[(int)lanes[1]], z + UnityEngine.Random.RandomRange(-50, 50), 0));
						GameLevel.cars.Add(new StreetCar(i++, models[UnityEngine.Random.RandomRange(0, 5)], pos[(int)lanes[2]], z + UnityEngine.Random.RandomRange(-50, 50), 0));
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
