/*
 * Gives DRCarInit a virtual Main that does nothing when called.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

public partial class DRCarInit : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
