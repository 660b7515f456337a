using System;



using UnityEngine;

[Serializable]
public partial class QuickRaceOppoentInit : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
