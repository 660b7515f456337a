using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A race car: speed, distance, engine rpm and gears, launch and shift ratings, nitro, brake and
/// finish. s and totalLength are in metres, v in m/s, mph is v * 2.23694 and time counts seconds
/// from the start. Before the start the car stands in neutral and the throttle revs the engine.
/// The player's car (tagged PlayerModel) follows input and sends the race messages and sounds; the
/// others launch and shift by themselves, better with skill; a rookie (skill under 25) also keeps
/// off full throttle.
/// </summary>
[Serializable]
public class DaySceneVechile : MonoBehaviour
{
	public const float wheelRadius = 0.33f;
	public const float efficiency = 0.9f;
	public const float dragFactor = 0.3f;
	public const float rollingFactor = 0.015f;
	public const float gravity = 9.81f;
	public const float mphPerMps = 2.23694f;

	[NonSerialized]
	public static List<DaySceneVechile> racing = new List<DaySceneVechile>();

	public RealCar realCar;
	public Transform model;
	public bool hasYoumen;
	public bool isPlayer;
	public bool isRacing;
	public bool simulating;
	public bool throttle;
	public bool braking;
	public bool game_finish;
	public float v;
	public float s;
	public float x;
	public float angle;
	public float time;
	public float totalLength;
	public bool isTimeOut;
	public bool sendReachEndLine;
	public float rpm;
	public float mph;
	public int gear;
	public float minRPM;
	public float maxRPM;
	public float maxTorqueRPM;
	public float maxPowerRPM;
	public float maxTorque;
	public float maxPower;
	public float engineInertia;
	public float[] gears;
	public float finalRatio;
	public float weight;
	public float grip;
	public float powerFactor;
	public float[] optimalShiftRPMlower;
	public float[] optimalShiftRPMupper;
	public float[] optimalShiftRPMlower2;
	public bool hasNitro;
	public bool nitroAvailable;
	public float nitroStartTime;
	public float nitroDuration;
	public bool wheelSpin;
	public int life = 100;
	public float topSpeed;
	public float reach60mphTime;
	public float reach100mphTime;
	public int topGear;
	public bool pstart;
	public bool reachFirstLine;
	public float finishTime;
	public int perfectShifts;
	public int skill;
	private float launchFactor = 1;
	private float launchEnd;
	private bool launchSpin;
	private float shiftCut;
	private float shiftAt;
	private float limiterHold;
	private Vector3 start;

	/// <summary>Takes the car's figures from its RealCar, with its upgrade levels counted.</summary>
	public virtual void SetCar(RealCar car)
	{
		realCar = car;
		car.resetCarInfo();
		DRCar d = car.car;
		minRPM = d.minRPM;
		maxRPM = d.maxRPM;
		maxTorqueRPM = d.maxTorqueRPM;
		maxPowerRPM = d.maxPowerRPM;
		maxTorque = d.maxTorque;
		maxPower = d.maxPower;
		engineInertia = d.engineInertia;
		float[] all = new float[] { d.gear1, d.gear2, d.gear3, d.gear4, d.gear5, d.gear6, d.gear7, d.gear8 };
		gears = new float[d.gearNumber];
		System.Array.Copy(all, gears, d.gearNumber);
		finalRatio = d.finalGearRatio;
		weight = car.weight;
		grip = car.grip;
		powerFactor = car.power / d.maxPower;
		hasNitro = car.hasNiro;
		nitroDuration = car.nirotime;
		skill = car.skill;
	}

	/// <summary>Prepares the race: its length, neutral, and the shift windows of every gear.</summary>
	public virtual void Init()
	{
		isPlayer = gameObject.tag == "PlayerModel";
		if (GameInfo.miles == MILETYPE.MILE_QUARTER)
		{
			totalLength = 402.336f;
		}
		else if (GameInfo.miles == MILETYPE.MILE_HALF)
		{
			totalLength = 804.672f;
		}
		else
		{
			totalLength = 1609.344f;
		}
		gear = 0;
		rpm = minRPM;
		v = 0;
		s = 0;
		x = 0;
		time = 0;
		isRacing = false;
		reachFirstLine = false;
		sendReachEndLine = false;
		isTimeOut = false;
		nitroAvailable = hasNitro;
		perfectShifts = 0;
		topGear = 0;
		start = transform.position;
		optimalShiftRPMlower = new float[gears.Length];
		optimalShiftRPMupper = new float[gears.Length];
		optimalShiftRPMlower2 = new float[gears.Length];
		for (int i = 0; i < gears.Length; i++)
		{
			float best = OptimalShift(Mathf.Min(i, gears.Length - 2));
			optimalShiftRPMupper[i] = Mathf.Min(best + 200, maxRPM);
			optimalShiftRPMlower[i] = best - 300;
			optimalShiftRPMlower2[i] = best - 1100;
		}
		if (!racing.Contains(this))
		{
			racing.Add(this);
		}
	}

	public virtual void OnDestroy()
	{
		racing.Remove(this);
	}

	/// <summary>Engine torque: rising to maxTorque, then falling through maxPower at maxPowerRPM.</summary>
	public virtual float Torque(float r)
	{
		if (r <= maxTorqueRPM)
		{
			return maxTorque * (0.7f + 0.3f * Mathf.Clamp01((r - minRPM) / (maxTorqueRPM - minRPM)));
		}
		float atPower = maxPower * 7121f / maxPowerRPM;
		float t = maxTorque + (atPower - maxTorque) * (r - maxTorqueRPM) / (maxPowerRPM - maxTorqueRPM);
		return Mathf.Max(t, 0.2f * maxTorque);
	}

	/// <summary>The force at the wheels in a gear at an engine rpm, limited by grip.</summary>
	public virtual float WheelForce(int g, float r)
	{
		return Mathf.Min(Torque(r) * powerFactor * gears[g] * finalRatio * efficiency / wheelRadius, grip);
	}

	/// <summary>The rpm from which the next gear pulls harder than gear index g.</summary>
	public virtual float OptimalShift(int g)
	{
		if (g + 1 >= gears.Length)
		{
			return maxRPM - 200;
		}
		for (float r = maxTorqueRPM; r < maxRPM - 200; r += 50)
		{
			if (WheelForce(g + 1, r * gears[g + 1] / gears[g]) >= WheelForce(g, r))
			{
				return r;
			}
		}
		return maxRPM - 200;
	}

	/// <summary>2 perfect, 1 good or 0, by the rpm against the green window maxTorqueRPM ± 1000.</summary>
	public virtual int RateLaunch(float r)
	{
		float d = Mathf.Abs(r - maxTorqueRPM);
		return d <= 1000 ? 2 : (d <= 2000 ? 1 : 0);
	}

	/// <summary>2 perfect (green), 1 good (blue, just below), 3 late or 0 early, for the current gear.</summary>
	public virtual int RateShift(float r)
	{
		int i = gear - 1;
		if (r >= optimalShiftRPMlower[i] && r <= optimalShiftRPMupper[i])
		{
			return 2;
		}
		if (r >= optimalShiftRPMlower2[i] && r < optimalShiftRPMlower[i])
		{
			return 1;
		}
		return r > optimalShiftRPMupper[i] ? 3 : 0;
	}

	public virtual void StartRace()
	{
		if (isRacing)
		{
			return;
		}
		isRacing = true;
		gear = 1;
		topGear = 1;
		time = 0;
		int state;
		if (isPlayer && !simulating)
		{
			state = RateLaunch(rpm);
		}
		else
		{
			state = UnityEngine.Random.value < 0.1f + 0.85f * skill / 100f ? 2 : (UnityEngine.Random.value < 0.5f ? 1 : 0);
			rpm = state == 2 ? maxTorqueRPM : (state == 1 ? maxTorqueRPM + 1500 : maxRPM);
		}
		pstart = state == 2;
		launchFactor = state == 2 ? 1f : (state == 1 ? 0.85f : 0.6f);
		launchEnd = state == 2 ? 0 : (state == 1 ? 1f : 1.5f);
		launchSpin = state == 0 && rpm > maxTorqueRPM;
		PickShift();
		if (isPlayer && !simulating)
		{
			new MessageStartStates(state);
			new MessageStartGame(null);
		}
	}

	public virtual void UpShift()
	{
		if (!isRacing || gear >= gears.Length)
		{
			return;
		}
		int state = RateShift(rpm);
		if (state == 2)
		{
			perfectShifts++;
		}
		gear++;
		topGear = Mathf.Max(topGear, gear);
		shiftCut = state == 2 ? 0.1f : 0.25f;
		PickShift();
		if (isPlayer && !simulating)
		{
			new MessageGearShifted(state);
			SoundManager.instance.PlayUpshift();
		}
	}

	public virtual void DownShift()
	{
		if (!isRacing || gear <= 1)
		{
			return;
		}
		gear--;
		shiftCut = 0.25f;
		if (isPlayer && !simulating)
		{
			new MessageGearShifted(0);
			SoundManager.instance.PlayDownshift();
		}
	}

	public virtual void Nitro()
	{
		if (!isRacing || !nitroAvailable)
		{
			return;
		}
		nitroAvailable = false;
		nitroStartTime = time;
		if (isPlayer && !simulating)
		{
			SoundManager.instance.PlayNitro();
		}
	}

	public virtual void BrakeStart()
	{
		braking = true;
	}

	public virtual void BrakeEnd()
	{
		braking = false;
	}

	/// <summary>
	/// Where a car driving itself shifts next: in the window, or, the less skilled it is the more
	/// often, early or late, after hanging on the rev limiter.
	/// </summary>
	private void PickShift()
	{
		float best = OptimalShift(gear - 1);
		float r = UnityEngine.Random.value;
		shiftAt = best;
		limiterHold = 0;
		if (r >= 0.1f + 0.85f * skill / 100f)
		{
			if (UnityEngine.Random.value < 0.5f)
			{
				shiftAt = best - UnityEngine.Random.Range(1000f, 2500f);
			}
			else
			{
				shiftAt = maxRPM;
				limiterHold = UnityEngine.Random.Range(0.5f, 1.5f);
			}
		}
	}

	private void Drive(float dt)
	{
		if (rpm >= maxRPM)
		{
			limiterHold -= dt;
		}
		if (gear < gears.Length && rpm >= shiftAt - 1 && limiterHold <= 0)
		{
			UpShift();
		}
		if (nitroAvailable && gear >= 2)
		{
			Nitro();
		}
	}

	/// <summary>Moves the car on by dt seconds.</summary>
	public virtual void Step(float dt)
	{
		if (game_finish)
		{
			return;
		}
		if (!isRacing)
		{
			float target = throttle && hasYoumen ? maxRPM : minRPM;
			float rate = (throttle ? 330f : 250f) / engineInertia;
			rpm = rpm < target ? Mathf.Min(target, rpm + rate * dt) : Mathf.Max(target, rpm - rate * dt);
			return;
		}
		time += dt;
		if (!isPlayer || simulating)
		{
			Drive(dt);
		}
		float ratio = gears[gear - 1] * finalRatio;
		float wheelRPM = v / wheelRadius * ratio * 60f / (2f * Mathf.PI);
		bool limiter = wheelRPM >= maxRPM;
		rpm = Mathf.Min(Mathf.Max(wheelRPM, gear == 1 ? maxTorqueRPM * 0.8f : minRPM), maxRPM);
		float force = 0;
		if (hasYoumen && !braking && !limiter && shiftCut <= 0)
		{
			force = Torque(rpm) * powerFactor * ratio * efficiency / wheelRadius;
			if (!nitroAvailable && hasNitro && time < nitroStartTime + nitroDuration)
			{
				force *= 1.35f;
			}
			if (time < launchEnd)
			{
				force *= launchFactor;
			}
			if (!isPlayer)
			{
				force *= Mathf.Min(1f, 0.75f + skill / 100f);
			}
		}
		bool spin = force > grip || (launchSpin && time < launchEnd);
		force = Mathf.Min(force, grip);
		if (braking)
		{
			force = -0.9f * weight * gravity;
		}
		if (v > 0 || force > 0)
		{
			force -= dragFactor * v * v + rollingFactor * weight * gravity;
		}
		shiftCut -= dt;
		float before = s;
		v = Mathf.Max(0, v + force / weight * dt);
		float ds = v * dt;
		s += ds * Mathf.Cos(angle * Mathf.Deg2Rad);
		x += ds * Mathf.Sin(angle * Mathf.Deg2Rad);
		mph = v * mphPerMps;
		topSpeed = Mathf.Max(topSpeed, mph);
		if (reach60mphTime == 0 && mph >= 60)
		{
			reach60mphTime = time;
		}
		if (reach100mphTime == 0 && mph >= 100)
		{
			reach100mphTime = time;
		}
		if (isPlayer && !simulating)
		{
			Passed(before, spin);
		}
		if (!reachFirstLine && s >= totalLength)
		{
			reachFirstLine = true;
			finishTime = time - dt * (s - totalLength) / (s - before);
			if (isPlayer && !simulating && !sendReachEndLine)
			{
				sendReachEndLine = true;
				new MessageReachEndLine(GameInfo.gametype == GameType.TIME ? finishTime <= GameInfo.targetTime : racing.TrueForAll(c => c == this || !c.reachFirstLine), true, false);
			}
		}
	}

	/// <summary>The player's records at the quarter and half mile, and the wheel spin sound.</summary>
	private void Passed(float before, bool spin)
	{
		if (before < 402.336f && s >= 402.336f)
		{
			GameInfo.best14time = Mathf.Min(GameInfo.best14time, time);
		}
		if (before < 804.672f && s >= 804.672f)
		{
			GameInfo.best12time = Mathf.Min(GameInfo.best12time, time);
		}
		if (spin != wheelSpin)
		{
			if (spin)
			{
				SoundManager.instance.PlayWheel();
			}
			else
			{
				SoundManager.instance.StopWheel();
			}
		}
		wheelSpin = spin;
	}

	public virtual void FixedUpdate()
	{
		Step(Time.deltaTime);
		model.position = new Vector3(start.x + x, start.y, start.z + s);
	}

	/// <summary>Drives an unfinished car to the line, by itself, so that it has a finish time.</summary>
	public virtual void Sim()
	{
		simulating = true;
		game_finish = false;
		hasYoumen = true;
		braking = false;
		StartRace();
		for (int i = 0; i < 60000 && !reachFirstLine; i++)
		{
			Step(0.01f);
		}
		simulating = false;
	}

	public virtual float GetFinishTime()
	{
		return finishTime;
	}

	public virtual int GetPerfectShiftNumber()
	{
		return perfectShifts;
	}
}
