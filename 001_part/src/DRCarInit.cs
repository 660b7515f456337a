using UnityScript.Lang;
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class DRCarInit : MonoBehaviour {
    public DRCarInit() {}
}
