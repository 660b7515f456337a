using UnityEngine;

[System.Serializable]
public class AI : MonoBehaviour {
	public DaySceneVechileInteface vehicleInterface;
	public bool nitroCalled = false;
	// Use this for initialization
	public virtual void Start () {
		vehicleInterface = GetComponent<DaySceneVechileInteface>();
		Messenger.instance.Listen("RaceStart", this);
	}
	
	public virtual void _RaceStart(MessageRaceStart msg) {
		//CALL THIS WHEN RACE START
		vehicleInterface.StartRace();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
