/*
 * Turns broadcast input messages into calls on the car's DaySceneVechileInteface: throttle press
 * and release, upshift, downshift and nitro button clicks, brake start and end, and race start.
 * Once the end line message arrives, endlineReached silences every input handler, while race start
 * is unaffected. Start must have run so the interface is cached before any message is handled.
 */
using UnityEngine;

[System.Serializable]
public class DaySceneController : MonoBehaviour
{
	public DaySceneVechileInteface vehicleInterface;
	public bool endlineReached;
	// Use this for initialization
	public virtual void Start ()
	{
		vehicleInterface = GetComponent<DaySceneVechileInteface>();
		Messenger.instance.Listen("ButtonClick", this);
		Messenger.instance.Listen("ThrottleDown", this);
		Messenger.instance.Listen("ThrottleUp", this);
		Messenger.instance.Listen("RaceStart", this);
		Messenger.instance.Listen("ReachEndLine", this);
		Messenger.instance.Listen("BrakeStart", this);
		Messenger.instance.Listen("BrakeEnd", this);
		endlineReached = false;
	}
	
	public virtual void _ReachEndLine()
	{
		endlineReached = true;
	}
	
	public virtual void _RaceStart(MessageRaceStart msg)
	{
		//CALL THIS WHEN RACE START
		vehicleInterface.StartRace();
	}
	
	public virtual void _ThrottleDown(MessageThrottleDown msg)
	{
		if(endlineReached) return;
		vehicleInterface.PressThrottle(true);
	}
	
	public virtual void _ThrottleUp(MessageThrottleUp msg)
	{
		if(endlineReached) return;
		vehicleInterface.PressThrottle(false);
	}
	
	public virtual void _ButtonClick(MessageButtonClick msg)
	{
		if(endlineReached) return;
		// Buttons are told apart by name; a click with any other name does nothing here.
		if("UpShift" == msg.name)
		{
			// CALL THIS WHEN UPSHIFT BUTTON CLICK
			vehicleInterface.UpShift();
		}
		else
			if("DownShift" == msg.name)
		{
			// CALL THIS WHEN DOWNSHIFT BUTTON CLICK
			vehicleInterface.DownShift();
		}
		else if("Nitro" == msg.name)
		{
			vehicleInterface.Nitro();
		}
	}
	
	public virtual void _BrakeStart(MessageBrakeStart msg)
	{
		// Drag races have no braking, so brake messages are dropped there before the end-line
		// check.
		if(GameInfo.gametype == GameType.DRAG) return;
		if(endlineReached) return;
		vehicleInterface.BrakeStart();
	}
	
	public virtual void _BrakeEnd(MessageBrakeEnd msg)
	{
		if(GameInfo.gametype == GameType.DRAG) return;
		if(endlineReached) return;
		vehicleInterface.BrakeEnd();
	}
}
