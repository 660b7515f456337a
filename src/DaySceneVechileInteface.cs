using System;
using UnityEngine;

/// <summary>
/// What the controller calls on a race car, handed on to the object's DaySceneVechile. StartRace
/// starts every car; input reaches only the player's car, the one tagged PlayerModel.
/// </summary>
[Serializable]
public class DaySceneVechileInteface : MonoBehaviour
{
	public virtual DaySceneVechile vechile()
	{
		return GetComponent<DaySceneVechile>();
	}

	public virtual bool isPlayer()
	{
		return gameObject.tag == "PlayerModel";
	}

	public virtual void StartRace()
	{
		vechile().StartRace();
	}

	public virtual void PressThrottle(bool press)
	{
		if (isPlayer())
		{
			vechile().throttle = press;
		}
	}

	public virtual void UpShift()
	{
		if (isPlayer())
		{
			vechile().UpShift();
		}
	}

	public virtual void DownShift()
	{
		if (isPlayer())
		{
			vechile().DownShift();
		}
	}

	public virtual void Nitro()
	{
		if (isPlayer())
		{
			vechile().Nitro();
		}
	}

	public virtual void BrakeStart()
	{
		if (isPlayer())
		{
			vechile().BrakeStart();
		}
	}

	public virtual void BrakeEnd()
	{
		if (isPlayer())
		{
			vechile().BrakeEnd();
		}
	}
}
