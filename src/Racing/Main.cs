/*
 * Drives the race-selection menu, where the player picks story, time-trial, drag or online mode, a
 * difficulty and a distance, and the screen shows the reward and the requirements before a race
 * starts. Each mode handler sets racetype and gametype. resetInfo then recomputes bonusCash and
 * bonusCoin from the level tables at the bottom, and those tables read the same fields plus
 * miletype. raceButtonClick copies the chosen state into the static GameInfo and loads the RULER
 * scene. Escape pops child scenes tracked through Global, and FixedUpdate cycles two frame
 * animations on the selected mode button.
 */
using UnityEngine;
using System.Collections;
namespace Racing{
public class Main : MonoBehaviour {

	public GameObject bg;
	public GameObject raceButton;
	private GameObject topBar;
	
	public UISprite title;
	public UILabel desc;
	
	public UITexture avatar;
	public UISprite avatr_bg;
	
	public GameObject storyMode;
	public GameObject timeMode;
	public GameObject dragMode;
	public GameObject onlineMode;
	

	
	public UILabel gold;
	public UILabel sliver;
	

	
	public GameObject carDealerButton;
	public GameObject myCarsButton;
	public GameObject storyButton;
	public GameObject timeButton;
	public GameObject dragButton;
	public GameObject onlineButton;
	/// <summary>
	/// MAIN is registered on the Global scene stack first, so back() and currentScene see it. All
	/// three difficulty button sets share difficultChange and both distance sets share
	/// lengthChange; those handlers tell the buttons apart by object reference.
	/// </summary>
	private void Awake(){
		Global.addScene(Global.ChildScene.MAIN);
		UIEventListener.Get(raceButton).onClick = raceButtonClick;
		UIEventListener.Get(carDealerButton).onClick = carDealerButtonClick;
		
		UIEventListener.Get(storyButton).onClick = storyButtonClick;
		UIEventListener.Get(timeButton).onClick = timeButtonClick;
		UIEventListener.Get(dragButton).onClick = dragButtonClick;
		UIEventListener.Get(onlineButton).onClick = onlineButtonClick;

		UIEventListener.Get(myCarsButton).onClick = myCarsButtonClick;
		UIEventListener.Get(rookieButtonTime).onClick = difficultChange;
		UIEventListener.Get(amateurButtonTime).onClick = difficultChange;
		UIEventListener.Get(proButtonTime).onClick = difficultChange;
		
		UIEventListener.Get(rookieButtonOnline).onClick = difficultChange;
		UIEventListener.Get(amateurButtonOnline).onClick = difficultChange;
		UIEventListener.Get(proButtonOnline).onClick = difficultChange;
		
		UIEventListener.Get(rookieButtonDrag).onClick = difficultChange;
		UIEventListener.Get(amateurButtonDrag).onClick = difficultChange;
		UIEventListener.Get(proButtonDrag).onClick = difficultChange;
		
		UIEventListener.Get(mile14Online).onClick = lengthChange;
		UIEventListener.Get(mile12Online).onClick = lengthChange;
		
		UIEventListener.Get(mile14Drag).onClick = lengthChange;
		UIEventListener.Get(mile12Drag).onClick = lengthChange;
		
		Messenger.instance.Listen("Back", gameObject);
		
		Global.isAnimation = false;
		
	}
	public GameObject rookieButtonDrag;
	public GameObject amateurButtonDrag;
	public GameObject proButtonDrag;

	public GameObject mile14Drag;
	public GameObject mile12Drag;
	
	public GameObject rookieButtonOnline;
	public GameObject amateurButtonOnline;
	public GameObject proButtonOnline;

	public GameObject mile14Online;
	public GameObject mile12Online;




	
	/// <summary>
	/// Feeds quick drag and online races and the half-mile reward multiplier; story drag races use
	/// story.miletype instead.
	/// </summary>
	private MILETYPE miletype;
	private RACETYPE racetype;
	private GameType gametype;
	
	private DifficultType difficulttype;
	/// <summary>
	/// Rewards shown on the gold and sliver labels and copied into GameInfo when a race starts.
	/// resetInfo rewrites them whenever the mode, difficulty or distance changes.
	/// </summary>
	private int bonusCash;
	private int bonusCoin;




	
	private RealCar oppCar1;
	private RealCar oppCar2;
	private RealCar oppCar3;
	/// <summary>
	/// Number of opponents raceButtonClick puts on a drag grid (1 to 3). Story drag and
	/// getQuickRaceOpp both set it to 3, and any other value leaves the drag grid with no cars.
	/// </summary>
	private int oppCarNumber;
	

	
	
	public GameObject rookieButtonTime;
	public GameObject amateurButtonTime;
	public GameObject proButtonTime;
	/// <summary>
	/// Quick time-trial goal in seconds, taken from getTargetTime. It is only meaningful after
	/// gametype has been set to Time.
	/// </summary>
	private float targetTime;
	public GameObject TimeRequiredTime;


	
	
	
	public UILabel timeLabelTime;
	
	
	

	


	
	public GameObject LevelRequiredStory;
	public UILabel levelRequiredLabel;
	public GameObject MileRequiredStory;
	public UILabel mileLabel;	
	
	public GameObject OppRequiredStory;
	
	public GameObject TimeRequiredStory;
	public UILabel timeLabelStory;
	
	public UILabel storyPercent;
	

	/// <summary>
	/// Defaults are set before storyButtonClick runs, so the first resetInfo already has a
	/// difficulty and a distance; the menu opens on the story panel.
	/// </summary>
	void Start () {
		topBar= GameObject.Find("UI/Camera/Top");

		difficulttype = DifficultType.rookie;
		miletype = MILETYPE.MILE_ONE4TH;
		bonusCash = 100;
		bonusCoin = 0;
		
	
		storyPercent.text = ""+Storys.getStoryLevel()+"%";
		new MessageChangeCar(MyCarsManager.getMyCar(),false);
		
		
		
		
		time_an1 = 0;
		time_an2 = 0;
		index_an1 = 1;
		index_an2 = 1;
		
		storyButtonClick(storyButton);
	}
	
	
	/// <summary>
	/// Each timer keeps its leftover time instead of resetting to zero. For example, with a 0.02 s
	/// step the timer reads 0.10 after five steps, advances one frame and keeps 0.02. At most one
	/// frame advances per call. Frames run 1 to 15 and then wrap to 1, naming sprites a1..a15 and
	/// b1..b15.
	/// </summary>
	private void FixedUpdate(){
		time_an1+=Time.deltaTime;
		time_an2+=Time.deltaTime;
		if(time_an1>animation_interval){
			time_an1-=animation_interval;
			index_an1 += 1;
			if(index_an1>15) index_an1=1;
			an1.spriteName = "a" + index_an1;
			an1.MarkAsChanged();
			an1.MakePixelPerfect();
		}
		
		if(time_an2>animation_interval){
			time_an2 -= animation_interval;
			index_an2 += 1;
			if(index_an2>15) index_an2 = 1;
			an2.spriteName = "b" + index_an2;
			an2.MarkAsChanged();
			an2.MakePixelPerfect();
		}
		
	}

		
	

	public UISprite an1;
	public UISprite an2;
	public UIAnchor an1Anchor;
	private float time_an1;
	private float time_an2;
	private int index_an1;
	private int index_an2;
	
	/// <summary>
	/// Seconds per animation frame, so a full 15-frame cycle lasts 1.2 s.
	/// </summary>
	private float animation_interval = 0.08f;
	
	private Story story;

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp (KeyCode.Escape)){
			SoundManager.instance.PlayBack();
			back ();
		}
	}
	
	
	
	/// <summary>
	/// What happens depends on the top of the Global scene stack. From MAIN it slides the top bar
	/// away and loads STORY after 0.6 s, matching the tween length. From SHOP, SETTINGS or OPTIONS
	/// it hides the overlay object found by its clone path and pops the stack. In any other scene
	/// it does nothing.
	/// </summary>
	private void back(){
		if(Global.currentScene()==Global.ChildScene.MAIN){

			
			hideBar();

			StartCoroutine(Global.WaitScene(0.6f,Global.Scene.STORY));
		}else if(Global.currentScene()==Global.ChildScene.SHOP)	{

			GameObject shopObject = GameObject.Find("UI/Camera/Shop(Clone)");
			shopObject.active  = false;


			Global.popScene();

	
		}else if(Global.currentScene()==Global.ChildScene.SETTINGS || Global.currentScene() == Global.ChildScene.OPTIONS){

			GameObject settingsDialog = GameObject.Find("UI/Camera/SettingsDialog(Clone)");
			settingsDialog.active  = false;

			Global.popScene();
		}
		
	}

	
	private void _Back(){
		back();
	}
	
	
	/// <summary>
	/// The target passed to TweenPosition.Begin is replaced at once by from/to, so the bar slides
	/// from Global.topGlobalPositionY up to y = 320. The animation flag is cleared after the same
	/// 0.6 s.
	/// </summary>
	private void hideBar(){
		TweenPosition tp = TweenPosition.Begin(topBar,0.6f,new Vector3(0, 0,0));
		tp.from = new Vector3(0, Global.topGlobalPositionY,0);
		tp.to = new Vector3(0,320,0);
		StartCoroutine(Global.markAnimationFalse(0.6f));
	}
	
	/// <summary>
	/// All checks run before any fuel is spent. With no fuel, or in a story race whose car level
	/// differs from story.required_car_level in either direction, a dialog is shown and the method
	/// returns with nothing changed.
	/// </summary>
	private void raceButtonClick(GameObject go){
		SoundManager.instance.PlayClick();
		if(Money.getFuel()<=0){
			new MessageShowDialog(DialogType.DIALOG_NO_FUEL);
			return;
		}
		

		if(racetype==RACETYPE.STORY){
			if(MyCarsManager.getMyCar().level != story.required_car_level){
				
				Debug.Log("show Dialog");
				new MessageShowDialog(DialogType.DIALOG_STORY_CAR_LEVEL_ERROR,
				                                                    story.required_car_level);
				return;
			}
		}

		
		Money.addFuel(-1);
		new MessageFuelChange();


		
		// GameInfo.Clear runs after these four assignments, and the car list below is filled only
		// after it.
		GameInfo.gametype = gametype;
		GameInfo.racetype = racetype;
		GameInfo.bounscash = bonusCash;
		GameInfo.bonuscoins = bonusCoin;
		GameInfo.Clear();
		
		
		if(gametype==GameType.Drag){
			//opponent car
			if(racetype==RACETYPE.STORY)
				GameInfo.miles = story.miletype;
			else GameInfo.miles = miletype;
			
				
			
			// The player sits second on the grid whenever there are two or more opponents. With
			// three opponents the lanes are oppCar1, player, oppCar2, oppCar3, and mycarindex is
			// 1.
			if(oppCarNumber==1){
				GameInfo.cars.Add(new GameCar(MyCarsManager.getMyCar(),0));
				GameInfo.cars.Add(new GameCar(oppCar1,0));
				GameInfo.mycarindex = 0;
			}else if(oppCarNumber==2){
				GameInfo.cars.Add(new GameCar(oppCar1,0));
				GameInfo.cars.Add(new GameCar(MyCarsManager.getMyCar(),0));
				GameInfo.cars.Add(new GameCar(oppCar2,0));
				GameInfo.mycarindex = 1;
			}else if(oppCarNumber==3){

				GameInfo.cars.Add(new GameCar(oppCar1,0));
				GameInfo.cars.Add(new GameCar(MyCarsManager.getMyCar(),0));
				GameInfo.cars.Add(new GameCar(oppCar2,0));
				GameInfo.cars.Add(new GameCar(oppCar3,0));
				GameInfo.mycarindex = 1;
			}
			
			
		}else{
			// Time trials carry a single car and use MILETYPE.DRAG as the distance. Target time
			// and difficulty come from the story entry in story mode, and from the quick-race
			// selection otherwise.
			GameInfo.miles = MILETYPE.DRAG;
			if(racetype==RACETYPE.STORY){
				GameInfo.targetTime=story.target_time;
				GameInfo.difficult = (DifficultType)story.difficult;
			}
			else{
				GameInfo.targetTime=targetTime;
				GameInfo.difficult = difficulttype;
			}
			
			GameInfo.cars.Add(new GameCar(MyCarsManager.getMyCar(),0));
			GameInfo.mycarindex = 0;
			
			}
		StartCoroutine(Global.WaitScene(0,Global.Scene.RULER));

		
	}
	


	
	/// <summary>
	/// Fades the background in over 0.6 s while the top bar slides out, then loads SHOP once both
	/// have finished.
	/// </summary>
	private void carDealerButtonClick(GameObject go){
		SoundManager.instance.PlayClick();
		
		bg.active = true;
		
		TweenAlpha ta = TweenAlpha.Begin(bg,0.6f,1);
		ta.from = 0;
	
		
		hideBar();

		StartCoroutine(Global.WaitScene(0.6f,Global.Scene.SHOP));
		
	}
	
	private void myCarsButtonClick(GameObject go){
		SoundManager.instance.PlayClick();



		// The flag is written and saved before back(), which loads STORY when called from MAIN.
		PlayerPrefs.SetInt("isinmycars",1);
		PlayerPrefs.Save ();
		back();
		
		
	}
	/// <summary>
	/// Story state (racetype, gametype, rewards) is set before the yield, so raceButtonClick sees
	/// story mode right away. The requirement panels are filled only after the zero-second wait.
	/// The avatar texture comes from the Resources path "avatar/a3".
	/// </summary>
	IEnumerator storyClick(){

		int id =3;
			avatr_bg.active = true;
			avatar.active = true;
			desc.active = false;
			title.spriteName = "T-STORY";
			title.MakePixelPerfect();
			
			
			avatar.mainTexture = Resources.Load("avatar/a"+id) as	Texture;
			avatar.MakePixelPerfect();
			
			storyMode.active=true;
			timeMode.active = false;
			dragMode.active = false;
			onlineMode.active = false;
			
			
			
			story = Storys.getStory();
			Debug.Log("Story level " + Storys.getStoryLevel());
			Debug.Log("Story required car level " + story.required_car_level);
			Debug.Log("Story required targettime " + story.target_time);
			
			racetype = RACETYPE.STORY;
			gametype = story.gametype;
			bonusCash = story.rewardCash;
			bonusCoin = story.rewardCoins;
			yield return new WaitForSeconds(0);
		    
			if(story.gametype==GameType.Time){
				LevelRequiredStory.active = true;
				levelRequiredLabel.text = ""+story.required_car_level;
				
				MileRequiredStory.active=false;
				OppRequiredStory.active=false;

				TimeRequiredStory.active=true;
				
				timeLabelStory.text = ""+story.target_time.ToString("F2");
			}else if(story.gametype==GameType.Drag){
				LevelRequiredStory.active = true;
				levelRequiredLabel.text = ""+story.required_car_level;
				
				MileRequiredStory.active=true;
				// Any other mile type leaves the label text as it was.
				if(story.miletype==MILETYPE.MILE_ONE2ND)
					mileLabel.text = "1/2 Mile";
				else if(story.miletype==MILETYPE.MILE_ONE4TH)
					mileLabel.text = "1/4 Mile";
				
				OppRequiredStory.active=false;
				
				TimeRequiredStory.active=false;
				
				// Story drag puts the story's own opponent in the lane right of the player
				// (oppCar2). Lanes one and four are filled from getStoryOppoent using the story's
				// car level and target time.
				oppCarNumber = 3;
				oppCar2 = story.oppoents[0];
				
				Debug.Log("storyButtonClick ..............................car number "+ oppCarNumber);
				
				
				oppCar1 = QuickRaceOppoent.getStoryOppoent(story.required_car_level,story.target_time);
				oppCar3 = QuickRaceOppoent.getStoryOppoent(story.required_car_level,story.target_time);
				
				
			}
			
			
			resetInfo();
		

	}
	
	public GameObject shdowStory;
	public GameObject shdowDrag;
	public GameObject shdowTime;
	/// <summary>
	/// Same selection pattern as the time and drag buttons: the animated sprites move onto the
	/// clicked button and only its shadow is hidden. The mode-specific work runs in the storyClick
	/// coroutine.
	/// </summary>
	private void storyButtonClick(GameObject go){
		SoundManager.instance.PlayClick();
		an1Anchor.container = go;
		an1.transform.localPosition = go.transform.localPosition;
		an2.transform.localPosition = go.transform.localPosition;
		shdowStory.active = false;
		shdowDrag.active = true;
		shdowTime.active = true;
		StartCoroutine(storyClick());
	}

	
	private void timeButtonClick(GameObject go){
		SoundManager.instance.PlayClick();

		an1Anchor.container = go;
		an1.transform.localPosition = go.transform.localPosition;
		an2.transform.localPosition = go.transform.localPosition;
		shdowStory.active = true;
		shdowDrag.active = true;
		shdowTime.active = false;
		avatr_bg.active = false;
		avatar.active = false;
		title.spriteName = "t-time";
		title.MakePixelPerfect();
		desc.active = true;
		
		storyMode.active = false;
		timeMode.active = true;
		dragMode.active = false;
		onlineMode.active = false;
		
		// gametype must be Time before getTargetTime runs, because that method returns 4 for any
		// other game type.
		gametype = GameType.Time;
		racetype = RACETYPE.QUICK;
		
		
		int mylevel = MyCarsManager.getMyCar().level;

		targetTime = getTargetTime(mylevel,difficulttype);
	
	

		
		// The value is floored to two decimals before formatting, so it never rounds up. For
		// example, 33.5 becomes 3350, then 33.50.
		timeLabelTime.text = ""+(Mathf.Floor(targetTime*100)/100.0).ToString("F2");

	
		resetInfo();
	}
	
	
	
	/// <summary>
	/// Fills oppCar1..3 from QuickRaceOppoent.getOppoent, rejecting any car whose index matches the
	/// player's car or an earlier pick. count is shared by all three steps, so once 11 draws have
	/// been made every later draw is accepted. This bounds the loop but lets repeated cars through.
	/// </summary>
	private void getQuickRaceOpp(int level,int difficulty){
		oppCarNumber = 3;


		int step = 1;
		int count = 0;
		while(step<4){
			RealCar r = QuickRaceOppoent.getOppoent(level,difficulty);
			
			if(step==1){
				if(r.index!=MyCarsManager.getMyCar().index || count>10){
					oppCar1 = r;
					step++;
				}
				
			}else if(step==2){
				if((r.index!=MyCarsManager.getMyCar().index && r.index!=oppCar1.index)  ||count>10){
					oppCar2 = r;
					step++;
				}
				
			}else if(step==3){
				if((r.index!=MyCarsManager.getMyCar().index && r.index!=oppCar1.index  && r.index!=oppCar2.index) || count>10 ){
					oppCar3 = r;
					step++;
				}
				
			}
			count++;
		}

	
	}
	
	private void dragButtonClick(GameObject go){
		SoundManager.instance.PlayClick();
		an1Anchor.container = go;
		an1.transform.localPosition = go.transform.localPosition;
		an2.transform.localPosition = go.transform.localPosition;
		shdowStory.active = true;
		shdowDrag.active = false;
		shdowTime.active = true;
		
		avatr_bg.active = false;
		avatar.active = false;
		title.spriteName = "t-drag";
		title.MakePixelPerfect();
		desc.active = true;
		
		storyMode.active = false;
		timeMode.active = false;
		dragMode.active = true;
		onlineMode.active = false;
		
		gametype = GameType.Drag;
		racetype = RACETYPE.QUICK;

		
		int mylevel = MyCarsManager.getMyCar().level;

		// Maps the difficulty enum to 0, 1 or 2 for getQuickRaceOpp; any other value stays 0.
		int difficulty =0;


		if(difficulttype==DifficultType.rookie)
			difficulty = 0;
		else if(difficulttype==DifficultType.amateur)
			difficulty =1;
		else if(difficulttype==DifficultType.pro)
			difficulty = 2;
		
		Debug.Log("difficulttypedifficulttypedifficulttypedifficulttypedifficulttypedifficulttypedifficulttypedifficulttypedifficulttype"+difficulttype+" "+difficulty);
		getQuickRaceOpp(mylevel,difficulty);	
		

		
		
		resetInfo();
	}
	
	/// <summary>
	/// Unlike the other mode buttons, this one plays no click sound and leaves the animation and
	/// shadows where they were. Online races reuse the Drag game type. The difficulty passed to
	/// getQuickRaceOpp is the enum's numeric value minus one.
	/// </summary>
	private void onlineButtonClick(GameObject go){
		
		
		avatr_bg.active = false;
		avatar.active = false;
		title.spriteName = "t-online";
		title.MakePixelPerfect();
		desc.active = true;
		
		storyMode.active = false;
		timeMode.active = false;
		onlineMode.active = true;
		dragMode.active = false;
		
		gametype = GameType.Drag;
		racetype = RACETYPE.ONLINE;
		getQuickRaceOpp(MyCarsManager.getMyCar().level,(int)difficulttype-1);
		
		resetInfo();
	}
	
	/// <summary>
	/// Time buttons recompute targetTime and its label. Drag and online buttons draw a new set of
	/// opponents at difficulty 0, 1 or 2. The resetInfo call at the end updates the reward for the
	/// new difficulty.
	/// </summary>
	private void difficultChange(GameObject go){
		SoundManager.instance.PlayClick();
		int mylevel = MyCarsManager.getMyCar().level;
		if(go==rookieButtonTime){
			difficulttype = DifficultType.rookie;
			
			desc.text = "Race against a weak opponent with a car of your level. Choose between 1/4 and 1/2 mile using the switch above.";
			
			targetTime = getTargetTime(mylevel,difficulttype);
			timeLabelTime.text = ""+(Mathf.Floor(targetTime*100)/100.0).ToString("F2");
		}else if(go==rookieButtonOnline){
			difficulttype = DifficultType.rookie;
			getQuickRaceOpp(mylevel,0);
			desc.text = "Race against a weak opponent with a car of your level. Choose between 1/4 and 1/2 mile using the switch above.";
			
			
		}else if(go==rookieButtonDrag){
			difficulttype = DifficultType.rookie;
			desc.text = "Race against a weak opponent with a car of your level. Choose between 1/4 and 1/2 mile using the switch above.";
			
			getQuickRaceOpp(mylevel,0);
			
			
		}else if(go==amateurButtonTime){
			difficulttype = DifficultType.amateur;
			desc.text = "Race against an average opponent with a car of your level.";
			
			targetTime = getTargetTime(mylevel,difficulttype);
			timeLabelTime.text = ""+(Mathf.Floor(targetTime*100)/100.0).ToString("F2");
			
			
		}
		else if(go==amateurButtonOnline){
			difficulttype = DifficultType.amateur;
			getQuickRaceOpp(mylevel,1);
			desc.text = "Race against an average opponent with a car of your level.";
			
			
		}else if(go==amateurButtonDrag){
			difficulttype = DifficultType.amateur;
			desc.text = "Race against an average opponent with a car of your level.";
			
			getQuickRaceOpp(mylevel,1);
			
			
		}else if(go==proButtonTime){
			difficulttype = DifficultType.pro;
			desc.text = "Race against a stronger opponent with a car of your level.";
			
			targetTime = getTargetTime(mylevel,difficulttype);
			timeLabelTime.text = ""+(Mathf.Floor(targetTime*100)/100.0).ToString("F2");
			
			
		}else if(go==proButtonOnline){
			difficulttype = DifficultType.pro;
			getQuickRaceOpp(mylevel,2);
			desc.text = "Race against a stronger opponent with a car of your level.";
			
			
		}else if(go==proButtonDrag){
			Debug.Log("proButton Button .........");
			difficulttype = DifficultType.pro;
			desc.text = "Race against a stronger opponent with a car of your level.";
			
			getQuickRaceOpp(mylevel,2);
			
			
		}
	
		
		resetInfo();
	}
	
	/// <summary>
	/// Any object other than the four distance buttons selects MILETYPE.DRAG. resetInfo runs
	/// afterwards so the 1.5x half-mile multiplier in getCashReward shows immediately.
	/// </summary>
	private void lengthChange(GameObject go){
		SoundManager.instance.PlayClick();
		if(go==mile12Online){
			miletype = MILETYPE.MILE_ONE2ND;
		}else if(go==mile12Drag){
			miletype = MILETYPE.MILE_ONE2ND;
			
		}else if(go==mile14Online){
			miletype = MILETYPE.MILE_ONE4TH;
			
		}else if(go==mile14Drag){
			miletype = MILETYPE.MILE_ONE4TH;
			
		}else
			miletype = MILETYPE.DRAG;
		
		
		
		resetInfo();
		
	}

	/// <summary>
	/// Online and quick races pay cash from getCashReward and no coins; story races pay the story's
	/// fixed cash and coins. A quick race with any other game type keeps the previous values. The
	/// gold label shows coins and the sliver label shows cash.
	/// </summary>
	private void resetInfo(){
		int mylevel = MyCarsManager.getMyCar().level;
		if(racetype==RACETYPE.ONLINE){
			bonusCash = getCashReward(mylevel,difficulttype);
			bonusCoin = 0;
			
		}else if(racetype==RACETYPE.STORY){
			bonusCash = story.rewardCash;
			bonusCoin = story.rewardCoins;
		}
		else if(racetype==RACETYPE.QUICK){
			if(gametype==GameType.Drag){
				bonusCash = getCashReward(mylevel,difficulttype);
				bonusCoin = 0;
			}else if(gametype==GameType.Time){
				
				bonusCash = getCashReward(mylevel,difficulttype);
				bonusCoin = 0;
			}
		}
		
		gold.text = ""+bonusCoin.ToString("F0");
		sliver.text = ""+bonusCash.ToString("F0");
	}
	
	

	
	
	
	
	/// <summary>
	/// Target seconds for car levels 1 to 7, lower for harder difficulties; for example, level 2
	/// amateur gives 31. Any other level returns 15, and a difficulty not matched here returns 0.
	/// </summary>
	private float timeModeTargetTime(int level,DifficultType dt){
		float ret = 0;
		if(level == 1){
			if(dt==DifficultType.rookie)
				ret= 38;
			else if(dt==DifficultType.amateur)
				ret= 35;
			else if(dt==DifficultType.pro)
				ret= 33.5f;
		}else if(level == 2){
			if(dt==DifficultType.rookie)
				ret= 33;
			else if(dt==DifficultType.amateur)
				ret= 31;
			else if(dt==DifficultType.pro)
				ret= 29.5f;
		}else if(level == 3){
			if(dt==DifficultType.rookie)
				ret= 33f;
			else if(dt==DifficultType.amateur)
				ret= 32f;
			else if(dt==DifficultType.pro)
				ret= 29f;
		}else if(level == 4){
			if(dt==DifficultType.rookie)
				ret= 29f;
			else if(dt==DifficultType.amateur)
				ret= 28f;
			else if(dt==DifficultType.pro)
				ret= 27f;
		}else if(level == 5){
			if(dt==DifficultType.rookie)
				ret= 27f;
			else if(dt==DifficultType.amateur)
				ret= 26f;
			else if(dt==DifficultType.pro)
				ret= 25f;
		}else if(level == 6){
			if(dt==DifficultType.rookie)
				ret= 24f;
			else if(dt==DifficultType.amateur)
				ret= 23f;
			else if(dt==DifficultType.pro)
				ret= 22f;
		}else if(level == 7){
			if(dt==DifficultType.rookie)
				ret= 21f;
			else if(dt==DifficultType.amateur)
				ret= 20f;
			else if(dt==DifficultType.pro)
				ret= 19.2f;
		}else{
			ret = 15;
		}
		
		return ret;
	}
	
	
	private float getTargetTime(int level,DifficultType dt){

		if(gametype==GameType.Time){
			return timeModeTargetTime(level, dt);
			
		}
		
		return 4;	
	}
	
	/// <summary>
	/// Cash table for car levels 1 to 7, truncated toward zero by the int cast. For example, level
	/// 1 rookie 246.15384 gives 246, and level 4 pro gives 1833. Other levels give 15, and an
	/// unmatched difficulty gives 0.
	/// </summary>
	private int getBaseCash(int level,DifficultType dt){
		float ret=0;
		if(level == 1){
			if(dt==DifficultType.rookie)
				ret= 246.15384f;
			else if(dt==DifficultType.amateur)
				ret= 384.6154f;
			else if(dt==DifficultType.pro)
				ret= 500;
		}else if(level == 2){
			if(dt==DifficultType.rookie)
				ret= 448;
			else if(dt==DifficultType.amateur)
				ret= 700;
			else if(dt==DifficultType.pro)
				ret= 875;
		}else if(level == 3){
			if(dt==DifficultType.rookie)
				ret= 652.8f;
			else if(dt==DifficultType.amateur)
				ret= 1020;
			else if(dt==DifficultType.pro)
				ret= 1275;
		}else if(level == 4){
			if(dt==DifficultType.rookie)
				ret= 938.6667f;
			else if(dt==DifficultType.amateur)
				ret= 1466.6666f;
			else if(dt==DifficultType.pro)
				ret= 1833.3334f;
		}else if(level == 5){
			if(dt==DifficultType.rookie)
				ret= 1109.3334f;
			else if(dt==DifficultType.amateur)
				ret= 1733.3334f;
			else if(dt==DifficultType.pro)
				ret= 2166.6667f;
		}else if(level == 6){
			if(dt==DifficultType.rookie)
				ret= 1280f;
			else if(dt==DifficultType.amateur)
				ret= 2000f;
			else if(dt==DifficultType.pro)
				ret= 2500;
		}else if(level == 7){
			if(dt==DifficultType.rookie)
				ret= 1450.6666f;
			else if(dt==DifficultType.amateur)
				ret= 2266.6667f;
			else if(dt==DifficultType.pro)
				ret= 2833.3333f;
		}else{
			ret = 15;
		}
		
		return (int)ret;
	}
	
	/// <summary>
	/// Reads the gametype and miletype fields, so callers must set those first. Time trials pay
	/// double (level 2 pro: 875 x 2 = 1750). Other races pay 1.5x on the half mile, truncated
	/// (level 1 rookie: 246 x 1.5 = 369), and the base amount otherwise.
	/// </summary>
	private int getCashReward(int level,DifficultType dt){
		if(gametype==GameType.Time){
			return getBaseCash(level, dt)*2;
			
		}
		else{
			if(miletype==MILETYPE.MILE_ONE2ND)
				return (int)(getBaseCash(level, dt)*1.5f);
			else return getBaseCash(level, dt)*1;
		}
	}
	
	
}
}
