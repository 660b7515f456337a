/*
 * Each class here is one message kind, and constructing it is what sends it: the Message base
 * constructor queues the new object with Messenger.instance, and these constructors make no other
 * call. Each constructor passes a fixed listener-type string to the base, then copies its
 * arguments into public fields for the receiver to read. The function name a message carries is
 * built from its class name: an underscore plus the text after the seven-character "Message"
 * prefix. Renaming a class therefore changes that name even when the listener-type string stays
 * the same.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Dispatched as "_NotSupportGooglePurchase". The function name always comes from the class name,
/// not from the listener type.
/// </summary>
[Serializable]
public class MessageNotSupportGooglePurchase : Message
{
	public MessageNotSupportGooglePurchase()
		: base("NotSupportGooglePurchase")
	{
	}
}
[Serializable]
public class MessageBrakeEnd : Message
{
	public MessageBrakeEnd()
		: base("BrakeEnd")
	{
	}
}
[Serializable]
public class MessageBrakeStart : Message
{
	public MessageBrakeStart()
		: base("BrakeStart")
	{
	}
}
[Serializable]
public class MessageButtonClick : Message
{
	public string name;

	public MessageButtonClick(string name)
		: base("ButtonClick")
	{
		// The parameter has the same name as the field, so the this. qualifier is what makes the
		// assignment reach the field; without it the field would stay null.
		this.name = name;
	}
}
[Serializable]
public class MessageBuyCar : Message
{
	public int carindex;

	public MessageBuyCar(int cid)
		: base("BuyCar")
	{
		carindex = cid;
	}
}
[Serializable]
public class MessageCameraPanout : Message
{
	public MessageCameraPanout()
		: base("CameraPanout")
	{
	}
}
[Serializable]
public class MessageCarInfoChange : Message
{
	public RealCar car;

	public bool isbrand;

	/// <summary>
	/// isbrand is false unless given.
	/// </summary>
	public MessageCarInfoChange(RealCar c)
		: base("CarInfoChange")
	{
		// Gives the same fields as the two-argument overload called with false.
		car = c;
		isbrand = false;
	}

	public MessageCarInfoChange(RealCar c, bool ib)
		: base("CarInfoChange")
	{
		car = c;
		isbrand = ib;
	}
}
[Serializable]
public class MessageCarInfoUpgrade : Message
{
	public int power;

	public int grip;

	public int weight;

	/// <summary>
	/// Arguments come as power, weight, grip, which is not the field order.
	/// </summary>
	public MessageCarInfoUpgrade(int p, int w, int g)
		: base("CarInfoUpgrade")
	{
		// For example, MessageCarInfoUpgrade(10, 20, 30) stores power 10, weight 20 and grip 30,
		// so a caller passing values in power, grip, weight order swaps the last two.
		power = p;
		weight = w;
		grip = g;
	}
}
[Serializable]
public class MessageCoinsChange : Message
{
	public MessageCoinsChange()
		: base("CoinsChange")
	{
	}
}
[Serializable]
public class MessageCrash : Message
{
	public MessageCrash()
		: base("Crash")
	{
	}
}
[Serializable]
public class MessageEnterGameScene : Message
{
	public MessageEnterGameScene()
		: base("EnterGameScene")
	{
	}
}
[Serializable]
public class MessageFuelChange : Message
{
	public MessageFuelChange()
		: base("FuelChange")
	{
	}
}
[Serializable]
public class MessageGameFinish : Message
{
	public MessageGameFinish()
		: base("GameFinish")
	{
	}
}
[Serializable]
public class MessageGameNotFinish : Message
{
	public MessageGameNotFinish()
		: base("GameNotFinish")
	{
	}
}
[Serializable]
public class MessageGameSceneEnd : Message
{
	/// <summary>
	/// These initializers run before the base constructor, so they are already set when the message
	/// is sent.
	/// </summary>
	public bool suc = true;

	public bool cheat = false;

	public bool cheatwin = false;

	/// <summary>
	/// Adds nothing to the field initializers, so this form reports suc true, cheat false and
	/// cheatwin false.
	/// </summary>
	public MessageGameSceneEnd()
		: base("GameSceneEnd")
	{
	}

	public MessageGameSceneEnd(bool s)
		: base("GameSceneEnd")
	{
		// The two flags are set to false again, matching their initializers, so only suc can
		// differ from the parameterless form.
		suc = s;
		cheat = false;
		cheatwin = false;
	}

	public MessageGameSceneEnd(bool s, bool c, bool cw)
		: base("GameSceneEnd")
	{
		suc = s;
		cheat = c;
		cheatwin = cw;
	}
}
[Serializable]
public class MessageGameVehicleCrash : Message
{
	public MessageGameVehicleCrash()
		: base("GameVehicleCrash")
	{
	}
}
[Serializable]
public class MessageGearShifted : Message
{
	public int state;

	public MessageGearShifted(int state)
		: base("GearShifted")
	{
		// The parameter has the same name as the field, so without this. the field would stay 0.
		this.state = state;
	}
}
[Serializable]
public class MessageRaceEnd : Message
{
	public MessageRaceEnd()
		: base("RaceEnd")
	{
	}
}
[Serializable]
public class MessageRaceStart : Message
{
	public MessageRaceStart()
		: base("RaceStart")
	{
	}
}
[Serializable]
public class MessageSelectCar : Message
{
	public int index;

	public MessageSelectCar(int ii)
		: base("SelectCar")
	{
		index = ii;
	}
}
[Serializable]
public class MessageSellCar : Message
{
	public MessageSellCar()
		: base("SellCar")
	{
	}
}
[Serializable]
public class MessageSettingsChanged : Message
{
	public MessageSettingsChanged()
		: base("SettingsChanged")
	{
	}
}
[Serializable]
public class MessageShowCar : Message
{
	public int carindex;

	public MessageShowCar(int c)
		: base("ShowCar")
	{
		carindex = c;
	}
}
[Serializable]
public class MessageShowDialog : Message
{
	public DialogType dialogtype;

	public int arg1;

	public int arg2;

	/// <summary>
	/// Arguments not given stay 0.
	/// </summary>
	public MessageShowDialog(DialogType d)
		: base("ShowDialog")
	{
		dialogtype = d;
		arg1 = 0;
		arg2 = 0;
	}

	/// <summary>
	/// MessageShowDialog(d, 0) and MessageShowDialog(d) produce identical fields, so a listener
	/// cannot tell an explicit 0 from an omitted argument.
	/// </summary>
	public MessageShowDialog(DialogType d, int a1)
		: base("ShowDialog")
	{
		dialogtype = d;
		arg1 = a1;
		arg2 = 0;
	}

	public MessageShowDialog(DialogType d, int a1, int a2)
		: base("ShowDialog")
	{
		dialogtype = d;
		arg1 = a1;
		arg2 = a2;
	}
}
[Serializable]
public class MessageShowEnd : Message
{
	public MessageShowEnd()
		: base("ShowEnd")
	{
	}
}
[Serializable]
public class MessageShowShop : Message
{
	public MessageShowShop()
		: base("ShowShop")
	{
	}
}
[Serializable]
public class MessageSliverChange : Message
{
	public MessageSliverChange()
		: base("SliverChange")
	{
	}
}
[Serializable]
public class MessageSnapShot : Message
{
	public int carid;

	public MessageSnapShot(int ii)
		: base("SnapShot")
	{
		carid = ii;
	}
}
[Serializable]
public class MessageSound : Message
{
	public string soundName;

	public MessageSound(string soundName)
		: base("Sound")
	{
		// The parameter has the same name as the field, so without this. the field would stay
		// null.
		this.soundName = soundName;
	}
}
[Serializable]
public class MessageStartGame : Message
{
	public GameInfo info;

	public MessageStartGame(GameInfo i)
		: base("StartGame")
	{
		info = i;
	}
}
[Serializable]
public class MessageStartStates : Message
{
	public int state;

	public MessageStartStates(int state)
		: base("StartStates")
	{
		// The parameter has the same name as the field, so without this. the field would stay 0.
		this.state = state;
	}
}
/// <summary>
/// The listener type is lowercase "test" while the function name is "_Test".
/// </summary>
[Serializable]
public class MessageTest : Message
{
	public MessageTest()
		: base("test")
	{
	}
}
[Serializable]
public class MessageThrottleDown : Message
{
	public MessageThrottleDown()
		: base("ThrottleDown")
	{
	}
}
[Serializable]
public class MessageThrottleUp : Message
{
	public MessageThrottleUp()
		: base("ThrottleUp")
	{
	}
}
[Serializable]
public class MessageBack : Message
{
	public int index;

	public MessageBack(int i)
		: base("Back")
	{
		index = i;
	}
}
[Serializable]
public class MessageChangeCar : Message
{
	public RealCar car;

	public bool isanimation;

	/// <summary>
	/// Unlike MessageCarInfoChange, this type has no overload with a default flag, so every caller
	/// states isanimation.
	/// </summary>
	public MessageChangeCar(RealCar c, bool ia)
		: base("ChangeCar")
	{
		car = c;
		isanimation = ia;
	}
}
[Serializable]
public class MessagePurchaseSucced : Message
{
	public string id;

	/// <summary>
	/// The function name this message carries is "_PurchaseSucced", following the class name's
	/// spelling exactly.
	/// </summary>
	public MessagePurchaseSucced(string i)
		: base("PurchaseSucced")
	{
		id = i;
	}
}
[Serializable]
public class MessageReachEndLine : Message
{
	public bool win;

	public bool isfinishgame;

	public bool iscrash;

	/// <summary>
	/// Takes three positional bools in the order win, finished, crash, so MessageReachEndLine(true,
	/// true, false) reports a win with the game finished and no crash.
	/// </summary>
	public MessageReachEndLine(bool w, bool f, bool c)
		: base("ReachEndLine")
	{
		win = w;
		isfinishgame = f;
		iscrash = c;
	}
}
[Serializable]
public class MessageWinLose : Message
{
	public bool win;

	public MessageWinLose(bool w)
		: base("WinLose")
	{
		win = w;
	}
}
