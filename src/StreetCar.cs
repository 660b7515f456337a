/*
 * A traffic car placed on the road. It holds an id, a shared RealCar model, a lateral x and a
 * position y along the road, where GameLevel stores its z. isInit starts false.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class StreetCar
{
	public int id;

	public RealCar car;

	public float x;

	public float y;

	public float time;

	public float targetSpeed;

	public bool isInit;

	public StreetCar(int tid, RealCar tcar, float tx, float ty, float ttime)
	{
		id = tid;
		car = tcar;
		x = tx;
		y = ty;
		time = ttime;
		isInit = false;
	}
}
