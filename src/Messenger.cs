using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries messages to the objects that listen for their type. Send only queues: it runs inside
/// Message's constructor, before the message's own fields are set. Update delivers the queue in
/// order, by SendMessage of the message's function name, to every live listener.
/// </summary>
[Serializable]
public class Messenger : MonoBehaviour
{
	[NonSerialized]
	private static Messenger messenger;

	private Dictionary<string, List<GameObject>> listeners = new Dictionary<string, List<GameObject>>();

	private List<Message> queue = new List<Message>();

	public static Messenger instance
	{
		get
		{
			if (messenger == null)
			{
				GameObject go = new GameObject("Messenger");
				DontDestroyOnLoad(go);
				messenger = go.AddComponent<Messenger>();
			}
			return messenger;
		}
	}

	/// <summary>Registers a component's object, or an object, once for the listener type.</summary>
	public virtual void Listen(string type, UnityEngine.Object listener)
	{
		GameObject go = listener is Component ? ((Component)listener).gameObject : listener as GameObject;
		if (!listeners.ContainsKey(type))
		{
			listeners[type] = new List<GameObject>();
		}
		if (!listeners[type].Contains(go))
		{
			listeners[type].Add(go);
		}
	}

	public virtual void Send(Message msg)
	{
		queue.Add(msg);
	}

	public virtual void Update()
	{
		Message[] sending = queue.ToArray();
		queue.Clear();
		foreach (Message msg in sending)
		{
			if (!listeners.ContainsKey(msg.listenerType))
			{
				continue;
			}
			List<GameObject> list = listeners[msg.listenerType];
			list.RemoveAll(go => go == null);
			foreach (GameObject go in list.ToArray())
			{
				go.SendMessage(msg.functionName, msg);
			}
		}
	}
}
