using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class DRCarInit : MonoBehaviour
{
	public override void Main()
	{
	}
}
