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
		RealCar[] mycars = new RealCar[5];
		mycars[0] = new RealCar(100);
		mycars[1] = new RealCar(101);
		mycars[2] = new RealCar(102);
		mycars[3] = new RealCar(103);
		mycars[4] = new RealCar(104);
		int i = 0;
		int z = 270;
		int num = 100;
		if (GameInfo.difficult == DifficultType.Rookie)
		{
			num = 100;
		}
		else
		{
			if (GameInfo.difficult == DifficultType.Amateur)
			{
				num = 140;
			}
			else if (GameInfo.difficult == DifficultType.Pro)
			{
				num = 150;
			}
		}
		UnityEngine.Debug.Log("GameInfo.difficult ................................... Amateur " + GameInfo.difficult);
		while (z < 5000)
		{
			int n = 0;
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
			z = z + num + UnityEngine.Random.RandomRange(-20, 20);
			float[] pos2 = GameLevel.raondomNumber(3);
			if (n == 1)
			{
				float x = UnityEngine.Random.value * 24 - 8.6f;
				int n2;
				i = (n2 = i) + 1;
				StreetCar carStruct = new StreetCar(n2, mycars[UnityEngine.Random.RandomRange(0, 5)], x, z, 0);
				GameLevel.cars.Add(carStruct);
			}
			else
			{
				if (n == 2)
				{
					int n3;
					i = (n3 = i) + 1;
					StreetCar carStruct2 = new StreetCar(n3, mycars[UnityEngine.Random.RandomRange(0, 5)], pos[(int)pos2[0]], z + UnityEngine.Random.RandomRange(-50, 50), 0);
					GameLevel.cars.Add(carStruct2);
					int n4;
					i = (n4 = i) + 1;
					StreetCar carStruct3 = new StreetCar(n4, mycars[UnityEngine.Random.RandomRange(0, 5)], pos[(int)pos2[1]], z + UnityEngine.Random.RandomRange(-50, 50), 0);
					GameLevel.cars.Add(carStruct3);
				}
				else
				{
					if (n == 3)
					{
						int n5;
						i = (n5 = i) + 1;
						StreetCar carStruct4 = new StreetCar(n5, mycars[UnityEngine.Random.RandomRange(0, 5)], pos[(int)pos2[0]], z + UnityEngine.Random.RandomRange(-50, 50), 0);
						GameLevel.cars.Add(carStruct4);
						int n6;
						i = (n6 = i) + 1;
						StreetCar carStruct5 = new StreetCar(n6, mycars[UnityEngine.Random.RandomRange(0, 5)], pos[(int)pos2[1]], z + UnityEngine.Random.RandomRange(-50, 50), 0);
						GameLevel.cars.Add(carStruct5);
						int n7;
						i = (n7 = i) + 1;
						StreetCar carStruct6 = new StreetCar(n7, mycars[UnityEngine.Random.RandomRange(0, 5)], pos[(int)pos2[2]], z + UnityEngine.Random.RandomRange(-50, 50), 0);
						GameLevel.cars.Add(carStruct6);
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
