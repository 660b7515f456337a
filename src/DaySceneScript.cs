/*
 * Runs one race scene. Awake spawns player and opponent cars from GameInfo on fixed grid slots and
 * subscribes to game messages; Start then drives a string-named state machine by starting the
 * coroutine whose name is in state. State moves Showing to Waiting on any touch or key, Waiting to
 * Counting when input starts the race, Counting to Racing after the countdown, and Racing to
 * Ending at the end line. FixedUpdate ranks cars in drag mode, otherwise steers the player and
 * spawns, moves and culls street cars, and end-of-race handlers fill GameInfo results.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class DaySceneScript : MonoBehaviour 
{
	public string state = "Racing";
	public float countdown = 3;
	public float totalLength;
	public float time;
	public GameObject UIQuad;
	public float rotation = 0;
	public float rotationSpeed;
	public SnapshotCameraScript snap;
	public Texture garageLight;
	
	public Renderer[] renderers;
	
	/// player car
	private GameObject playerCar;
	
	public GameObject snapshotCamera;
	public GameSnapShotCamera snapShotScript;
	
	[System.NonSerialized]
	public static bool multi;
	
	
	public DaySceneVechile playerV;
	public List<DaySceneVechile> cars = new List<DaySceneVechile>();
	public bool touchSim = false;
	public List<DaySceneSimpleVechile> streetCars = new List<DaySceneSimpleVechile>();
	public List<BoxCollider> streetCarsCollider = new List<BoxCollider>();
	public bool iswin = false;
	public virtual void Awake()
	{
		Debug.Log("Awake.......................");
		LevelManager.init();
		DRCarInit.init();
		// Showing overrides the field default of Racing, so each scene opens on the intro state.
		state = "Showing";
		touchSim = false;
		rotation = 0;
		Time.timeScale = 1;
		
		Shader.SetGlobalFloat("_MySinTime", Mathf.Sin(0));
		Shader.SetGlobalFloat("_MyCosTime", Mathf.Cos(0));
		
		time = 0;
		Messenger.instance.Listen("ReachEndLine", this);
		Messenger.instance.Listen("ButtonClick", this);
		Messenger.instance.Listen("ThrottleDown", this);
		Messenger.instance.Listen("GameSceneEnd", this);
		Messenger.instance.Listen("GameFinish", this);
		
		snapShotScript = snapshotCamera.GetComponent<GameSnapShotCamera>();
		cars.Clear();
		// init car under this
		Vector3[] cpos = {new Vector3(14.08836f, 0.1f, 0), new Vector3(7.741432f, 0.1f, 0), new Vector3(0.8748631f, 0.1f, 0), new Vector3(-6.2833f, 0.1f, 0)};
		int backrow = 0;
		// With one or two cars backrow is 1, so they take the middle slots: two cars use cpos[1]
		// and cpos[2], while three or four start from cpos[0].
		if(GameInfo.cars.Count == 2 || GameInfo.cars.Count == 1) backrow = 1;
		for(int i = 0; i < GameInfo.cars.Count; i++)
		{
			if(i == GameInfo.mycarindex)
			{
				initPlayerCar(GameInfo.cars[i].car, cpos[i + backrow], i);

			}
			else
			{
					initOppCar(GameInfo.cars[i].car, cpos[i + backrow], i);

			}
		}
		// init end
	}
	
	/// <summary>
	/// Freezes every street car and race car by setting game_finish and zeroing speed; street cars'
	/// Drive returns early once game_finish is set.
	/// </summary>
	public virtual void _GameFinish(MessageGameFinish msg)
	{
		Debug.Log("................................DaySceneScript game finish");
		int i = 0;
		for(; i < streetCars.Count; i++)
		{
			streetCars[i].game_finish = true;
			streetCars[i].v = 0;
		}
		
		i = 0;
		for(; i < cars.Count; i++)
		{
			cars[i].game_finish = true;
			cars[i].v = 0;
		}
	}
	
	public virtual void ChangeLayersRecursively(GameObject go, int layer)
	{
		// A HaloWrapper object and everything under it keep their current layer.
		if(go.name == "HaloWrapper") return;
		go.layer = layer;
		foreach(Transform child in go.transform)
		{
			ChangeLayersRecursively(child.gameObject, layer);
		}
	}
	
	public virtual void initPlayerCar(RealCar car, Vector3 pos, int index)
	{
		playerCar = (GameObject)Instantiate(Resources.Load("cars/c" + car.index));
		playerCar.transform.position = pos;
		playerCar.tag = "PlayerModel";
		playerCar.name = "playerCar";
		playerCar.AddComponent<DaySceneController>();
		playerCar.AddComponent<DaySceneVechileInteface>();
		playerCar.AddComponent<DaySceneVechile>();
		playerCar.AddComponent<CarWheel>();
		///!! add rigdbody
		playerCar.AddComponent<Rigidbody>();
		// disable gravity
		Rigidbody rb = playerCar.GetComponent<Rigidbody>();
		// Gravity is off but the body is not kinematic, so it still takes part in collisions
		// without falling.
		rb.useGravity = false;
		rb.isKinematic = false;
		
		
		playerV = playerCar.GetComponent<DaySceneVechile>();
		playerV.SetCar(car);
		playerV.Init();
		playerV.model = playerCar.transform;
		playerV.hasYoumen = true;
		playerCar.GetComponent<CarWheel>().setDiMao();
		cars.Add(playerV);
		if(GameInfo.gametype == GameType.DRAG)
		{
			// In drag mode the car is snapped while on layer 11 and only afterwards moved to its
			// final layer, so the snapshot must come before the second layer change.
			ChangeLayersRecursively(playerCar, 11);
			snapShotScript.TakeSnapshot(playerCar, index);
		}
		
		ChangeLayersRecursively(playerCar, 10);
		Color c1, c2;
		c1 = new Color();
		c2 = new Color();
		int ci = car.getColorIndex();
		// Stored colour channels are 0–255 and are divided down to Unity's 0–1 range; 255 becomes
		// 1, 128 about 0.5.
		c1.r = car.car.colors[ci].r / 255f;
		c1.g = car.car.colors[ci].g / 255f;
		c1.b = car.car.colors[ci].b / 255f;
		
		c2.r = car.car.colors[ci].r2 / 255f;
		c2.g = car.car.colors[ci].g2 / 255f;
		c2.b = car.car.colors[ci].b2 / 255f;
		playerCar.renderer.material.SetColor("_MainColor", c1);
		playerCar.renderer.material.SetColor("_SecondColor", c2);
	}
	
	public virtual void initOppCar(RealCar car, Vector3 pos, int index)
	{
		GameObject oppCar = (GameObject)Instantiate(Resources.Load("cars/c" + car.index));
		oppCar.transform.position = pos;
		oppCar.tag = "OppModel";
		oppCar.name = "oppCar" + index;
		oppCar.AddComponent<DaySceneController>();
		oppCar.AddComponent<DaySceneVechileInteface>();
		oppCar.AddComponent<DaySceneVechile>();
		oppCar.AddComponent<CarWheel>();
		
		oppCar.AddComponent<Rigidbody>();
		oppCar.GetComponent<CarWheel>().setDiMao();
		// disable gravity
		Rigidbody rb = oppCar.GetComponent<Rigidbody>();
		rb.useGravity = false;
		rb.isKinematic = false;
		
		DaySceneVechile dv = oppCar.GetComponent<DaySceneVechile>();
		dv.SetCar(car);
		dv.Init();
		dv.model = oppCar.transform;
		dv.hasYoumen = true;
		cars.Add(dv);
		
		if(GameInfo.gametype == GameType.DRAG) {
			ChangeLayersRecursively(oppCar, 11);
			snapShotScript.TakeSnapshot(oppCar, index);
		}
		
		ChangeLayersRecursively(oppCar, 9);
		
	}
	
	
	
	public virtual void _GameSceneEnd(MessageGameSceneEnd msg)
	{
		if(GameInfo.gametype == GameType.DRAG)
		{
			// Sim is called on each car before its finish time and stats are read into a
			// GameResult for that car.
			foreach(DaySceneVechile dv in cars)
			{
				dv.Sim();
				GameResult result = new GameResult();
				result.name = DRCarManager.getCar(dv.realCar.index).shortname;
				result.finishtime = dv.GetFinishTime();
				result.maxapeed = dv.topSpeed;
				result.mph100 = dv.reach100mphTime;
				result.mph60 = dv.reach60mphTime;
				result.shifttimes = dv.GetPerfectShiftNumber();
				// Shift count is top gear minus one, e.g. six gears give five shifts.
				result.totalshifttimes = dv.topGear - 1;
				result.isPerfectStart = (dv.pstart ? 1 : 0);
				GameInfo.results.Add(result);
			}
			
			// In drag mode GameInfo.result carries only the win flag; per-car stats go into
			// GameInfo.results.
			GameInfo.result = new GameResult();
			GameInfo.result.isWin = iswin;
		} else {
			GameInfo.result = new GameResult();
			GameInfo.result.name = DRCarManager.getCar(playerV.realCar.index).shortname;
			GameInfo.result.finishtime = playerV.GetFinishTime();
			GameInfo.result.maxapeed = playerV.topSpeed;
			GameInfo.result.mph100 = playerV.reach100mphTime;
			GameInfo.result.mph60 = playerV.reach60mphTime;
			GameInfo.result.shifttimes = playerV.GetPerfectShiftNumber();
			GameInfo.result.totalshifttimes = playerV.topGear - 1;
			GameInfo.result.isPerfectStart = (playerV.pstart ? 1 : 0);
			GameInfo.result.isWin = iswin;
		}
		
		int shifts = playerV.GetPerfectShiftNumber();
		int total = playerV.topGear - 1;
		
		// Stars are 3 minus bad shifts, clamped to 0–2, plus one for a perfect start. Five shifts
		// with four perfect gives 2, or 3 with a perfect start; two perfect gives 0, or 1.
		int badshifts = total - shifts;
		int currentStars = 3 - badshifts;
		if(currentStars < 0) currentStars = 0;
		if(currentStars > 2) currentStars = 2;
		if(playerV.pstart) currentStars++;
		
		// Message objects in this class are created and not kept, so whatever they do comes from
		// their constructors.
		new MessageGameFinish();
	}
	
	
	/// <summary>
	/// Throttle input only starts the countdown; StartRace ignores it outside Waiting.
	/// </summary>
	public virtual void _ThrottleDown()
	{
		StartRace();
	}
	
	public virtual IEnumerator _ReachEndLine(MessageReachEndLine msg)
	{
		// The first tutorial finish only records completion and ends the coroutine, so no win,
		// lose or scene message follows.
		if(GameInfo.racetype == RACETYPE.TUTORIAL) {
			if(!Money.hasFinishTutroial()) {
				Money.setFinishTutroial(true);
				yield break;
			}
		}
		Debug.Log("............................................................................._ReachEndLine 2 ");
		iswin = false;
		
		if(GameInfo.gametype == GameType.DRAG)
		{
			// A drag race counts as won when exactly one car has reached the first line at the
			// moment this message is handled.
			int reachCount = 0;
			foreach(DaySceneVechile tcar in cars)
			{
				if(tcar.reachFirstLine) reachCount++;
			}
			if(reachCount == 1) iswin = true;
		} else if(GameInfo.gametype == GameType.TIME) {
			iswin = msg.win;
		}
		
		// One frame passes before and after the win/lose message, and only then does the state go
		// to Ending.
		yield return null;
		new MessageWinLose(iswin);
		yield return null;
		
		if(iswin)
			Debug.Log("you are winner winner winner winner winner winner winner winner winner winner");
		else
			Debug.Log("you are loser loser loser loser loser loser loser loser loser loser");
		state = "Ending";
		
		new MessageEnterGameScene();
	}
	
	public virtual void _ButtonClick(MessageButtonClick msg)
	{
		if("Pause" == msg.name)
		{
			return;
		}
		if("PumpGasDown" == msg.name)
		{
			StartRace();
		}
	}
	
	public virtual IEnumerator Start()
	{
		// stop all sounds firstly
		
		SoundManager.instance.StopWheel();
		SoundManager.instance.StopWinlose();
		GameLevel.init();
		updatePos();
		// Each pass starts the coroutine named by state and waits for it; state coroutines return
		// once state changes, so the next pass picks up the new state.
		while(true) {
			yield return StartCoroutine(state);
		}
	}
	
	public virtual void SetState(string newState)
	{
		state = newState;
	}
	
	public virtual string GetState()
	{
		return state;
	}
	
	public virtual IEnumerator LateTakeSnapShot() {
		
		yield return new WaitForSeconds(1);
		snap.TakeSnapshot(Random.Range(0.0f, 1.0f).ToString());
	}
	
	public virtual IEnumerator Showing()
	{
		while(state == "Showing") {
			// Any touch, any key or the touchSim flag ends the intro.
			if(Input.touchCount != 0 || touchSim || Input.anyKey) {
				Debug.Log(".......................................send show end");
				new MessageShowEnd();
				state = "Waiting";
			}
			yield return null;
		}
	}
	
	public virtual IEnumerator Waiting()
	{
		while(state == "Waiting") {
			yield return null;
		}
	}
	
	public virtual IEnumerator Counting()
	{
		// countdown falls by frame time from its field value of 3 seconds; once it reaches 0 or
		// less, racing begins and MessageRaceStart goes out.
		while(countdown > 0) {
			countdown -= Time.deltaTime;
			yield return null;
		}
		Debug.Log("Counting finish");
		state = "Racing";
		new MessageRaceStart();
	}
	
	public virtual IEnumerator Racing()
	{	
		while(state == "Racing") {
			time += Time.deltaTime;
			// rotation drops by rotationSpeed/360 per second, e.g. 90 gives 0.25 per second.
			rotation -= rotationSpeed / 360 * Time.deltaTime;
			Shader.SetGlobalFloat("_MySinTime", Mathf.Sin(time*2));
			Shader.SetGlobalFloat("_MyCosTime", Mathf.Cos(time*2));
			yield return null;
		}
	}
	
	public virtual void Ending()
	{
	}

	
	public virtual void StartRace()
	{
		// Only Waiting moves to Counting, so repeated start input has no further effect.
		if("Waiting" == state) state = "Counting";
	}
	
	public virtual float GetTime()
	{
		return time;
	}
	
	public virtual void updateDirection()
	{
		if(GameInfo.gametype == GameType.DRAG) return;
		if(state != "Racing") return;
		
		// Tilt x is added on every fixed step, so holding the device tilted keeps turning the car
		// further.
		float accx = Input.acceleration.x;
		Debug.Log("acc x " + accx);
		
		playerV.angle = playerV.angle + accx;
		// Angles within 0.01 of zero snap to 0, then are clamped to ±10; e.g. 9.5 plus 0.8 gives
		// 10.3, stored as 10.
		if(Mathf.Abs(playerV.angle) < 0.01f)
			playerV.angle = 0;
		
		float maxAngle = 10;
		if(playerV.angle > maxAngle)
			playerV.angle = maxAngle;
		if(playerV.angle < -1 * maxAngle)
			playerV.angle = -1 * maxAngle;
		
		
		if(playerV.model != null)
		{
			float y = playerV.angle;
			Quaternion q = playerV.model.rotation;
			Vector3 v = q.eulerAngles;
			v.y = y;
			q.eulerAngles = v;
			playerV.model.rotation = q;
		}
	}
	
	
	
	public virtual void updatePos()
	{
		int i = 0;
		// Rank is 1 plus the number of other cars with a greater s; four cars with two ahead gives
		// pos 3.
		total = cars.Count;
		pos = 1;
		for(i = 0; i < cars.Count; i++)
		{
			if(i == GameInfo.mycarindex) continue;
			if(playerV.s < cars[i].s)
				pos++;
		}
	}
	
	
	private int oldpos = 1;
	private int oldtotal = 1;
	public int pos;
	public int total;
	
	public virtual void initStreetCar(StreetCar sc, DaySceneSimpleVechile script)
	{
		RealCar car = sc.car;
		GameObject tCar = (GameObject)Instantiate(Resources.Load("cars/c" + car.index));
		tCar.tag = "StreetCar";
		
		
		// Only x and z come from the street car's position; y stays at the prefab's spawn value.
		Vector3 tPos = tCar.transform.position;
		tPos.x = script.pos.x;
		tCar.transform.position = tPos;
		
		tPos = tCar.transform.position;
		tPos.z = script.pos.z;
		tCar.transform.position = tPos;
		tCar.AddComponent<DaySceneSimpleVechileObjectCode>();
		///!! add rigdbody
		tCar.AddComponent<Rigidbody>();
		// disable gravity
		Rigidbody rb = tCar.GetComponent<Rigidbody>();
		rb.useGravity = false;
		rb.isKinematic = false;
		// Handing the transform to the script lets Drive move the model from now on and marks it
		// as spawned for FixedUpdate.
		script.car = tCar.transform;
	}
	
	public virtual void FixedUpdate()
	{
		// Drag mode only reranks cars; street traffic and steering are skipped.
		if(GameInfo.gametype == GameType.DRAG) {
			updatePos();
			
			return;
		} else {
			updateDirection();
		}
		int i = 0;
		if(GameLevel.cars.Count > 0)
		{
			for(i = 0; i < GameLevel.cars.Count; i++)
			{
				// A street car is created once race time passes its scheduled time, and isInit
				// keeps it from being created twice.
				if(GameLevel.cars[i].time >= this.time) continue;
				if(!GameLevel.cars[i].isInit)
				{
					StreetCar sc = GameLevel.cars[i];
					DaySceneSimpleVechile s = new DaySceneSimpleVechile();
					// Init gets speed 10, acceleration 2 and max speed 40, and the level's y
					// becomes the z position.
					s.Init(100 - 90, 20 - 18, 200 - 160, sc.x, sc.y);
					streetCars.Add(s);
					GameLevel.cars[i].isInit = true;
				}
			}
		}
		
		
		for(i = 0; i < streetCars.Count; i++)
		{
			// Street cars read the player's speed each step before moving, since Drive derives
			// their speed from it.
			streetCars[i].PlayerVCarSpeed = playerV.v;
			streetCars[i].Drive();
		}
		
		for(i = 0; i < streetCars.Count; i++)
		{
			// A model is spawned once a street car is less than 400 units ahead of the player in
			// z; GameLevel.cars and streetCars are paired by index.
			if(streetCars[i].car == null)
				if(streetCars[i].pos.z < playerV.model.position.z + 400)
			{
				initStreetCar(GameLevel.cars[i], streetCars[i]);
				
			}
				}
		for(i = 0; i < streetCars.Count; i++)
		{
			// Street cars more than 200 behind the player or past z 7000 are destroyed and removed
			// from both lists at the same index; the loop stops after one removal because the
			// indexes shift.
			if(streetCars[i].car != null && (streetCars[i].pos.z < playerV.model.position.z - 200 || streetCars[i].pos.z > 7000))
			{
				DestroyImmediate(streetCars[i].car.gameObject);
				streetCars.RemoveAt(i);
				GameLevel.cars.RemoveAt(i);
				break;
			}
		}
		
		if(GameInfo.gametype == GameType.TIME)
		{
			// In time mode, passing the target time short of the track length marks a timeout and
			// sends MessageReachEndLine with all flags false; sendReachEndLine keeps this from
			// happening again.
			if(GameInfo.targetTime < playerV.time && playerV.s < playerV.totalLength && !(playerV.sendReachEndLine)) {
				playerV.isTimeOut = true;
				playerV.sendReachEndLine = true;
				new MessageReachEndLine(false, false, false);
			}
		}
	}
}
