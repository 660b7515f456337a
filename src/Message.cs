using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Message
{
	public string listenerType;

	public string functionName;

	public Message(string type)
	{
		listenerType = type;
		// Drops the 7-character "Message" prefix of the type name, so MessageBuyCar gives
		// "_BuyCar". A type name shorter than 7 characters throws here.
		functionName = "_" + UnityRuntimeServices.GetTypeOf(this).ToString().Substring(7);
		// Runs before any subclass constructor body, so Send only queues the message: Messenger
		// delivers it in its next Update, when the body has set the message's fields.
		Messenger.instance.Send(this);
	}
}
