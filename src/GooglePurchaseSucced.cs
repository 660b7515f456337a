/*
 * Turns a purchase-success callback's product id into a new MessagePurchaseSucced, discarding the
 * instance after construction; the other methods have empty bodies.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GooglePurchaseSucced : MonoBehaviour
{
	public GooglePurchaseSucced()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void purchaseSucced(string id)
	{
		new MessagePurchaseSucced(id);
	}

	public virtual void notsupportBilling()
	{
	}

	public virtual void Main()
	{
	}
}
