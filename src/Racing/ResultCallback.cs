/*
 * Shows the end-of-race screen and pays out its winnings. Start picks either a four-car view (race
 * mode, fed by GameInfo.results and the snapshot camera's per-car textures) or a single-car view
 * (GameInfo.result and the main snapshot texture), and both paths then start setBottomValue. That
 * coroutine works out the race, launch, shift, prize and coin bonuses from the player's result and
 * car level, and counts them up on the labels one after another. It then updates GeneralStat,
 * credits Money and finally re-enables the next button, whose click returns to the garage.
 */
using UnityEngine;
using System.Collections;

namespace Racing
{
	public class ResultCallback : MonoBehaviour {
	
		/// <summary>
		/// Slot n of the four-car view shows GameInfo.results[n-1], and its texture, name, stat
		/// labels and rank sprite all use the same n.
		/// </summary>
		public GameObject car1Object;
		public GameObject car2Object;
		public GameObject car3Object;
		public GameObject car4Object;
		
		public UITexture car1;
		public UITexture car2;
		public UITexture car3;
		public UITexture car4;
		
		
		
		/// <summary>
		/// Widgets of the single-car view, filled from GameInfo.result by initCarDealerImage.
		/// </summary>
		public GameObject car0FinishTime;
		public GameObject car0MaxSpeed;
		public GameObject car0Mph100;
		public GameObject car0Shift;
		
		public UILabel car0NameValue;
		public UILabel car0FinishTimeValue;
		public UILabel car0MaxSpeedValue;
		public UILabel car0Mph100Value;
		public UILabel car0ShiftValue;
		
		
		public UILabel car1NameValue;
		public UILabel car2NameValue;
		public UILabel car3NameValue;
		public UILabel car4NameValue;
		public UILabel car1FinishTimeValue;
		public UILabel car2FinishTimeValue;
		public UILabel car3FinishTimeValue;
		public UILabel car4FinishTimeValue;
		public UILabel car1MaxSpeedValue;
		public UILabel car2MaxSpeedValue;
		public UILabel car3MaxSpeedValue;
		public UILabel car4MaxSpeedValue;
		public UILabel car1Mph100Value;
		public UILabel car2Mph100Value;
		public UILabel car3Mph100Value;
		public UILabel car4Mph100Value;
		public UILabel car1ShiftValue;
		public UILabel car2ShiftValue;
		public UILabel car3ShiftValue;
		public UILabel car4ShiftValue;
		public UITexture tex;
		/// <summary>
		/// panel1 holds the four-car view and panel2 the single-car view; Start shows exactly one
		/// of them.
		/// </summary>
		public GameObject panel1;
		public GameObject panel2;
		
		public GameObject downtownPanel;
		public GameObject nextButton;
		
		/// <summary>
		/// Each bonus row is an icon and a value label; labelValueIncrease hides them, then reveals
		/// them and counts up in turn.
		/// </summary>
		public UISprite raceBonusLabel;
		public UISprite raceBonusIcon;
		public UILabel raceBonusValue;
		
		public UISprite launchBonuLabel;
		public UISprite launchBonuIcon;
		public UILabel launchBonusValue;
		
		public UISprite perfectSheftBonusLabel;
		public UISprite perfectSheftBonusIcon;
		public UILabel perfectSheftBonusValue;
		
		public UISprite racePrizeBonusLabel;
		public UISprite racePrizeBonusIcon;
		public UILabel racePrizeBonusValue;
		
		public UISprite coinsWonBonusLabel;
		public UISprite coinsWonBonusIcon;
		public UILabel coinsWonBonusValue;
		
		public UISprite totalLabel;
		public UISprite totalSliverBonusIcon;
		public UILabel totalSliverBonusValue;
		
		public UISprite totalCoinsBonusIcon;
		public UILabel totalCoinsBonusValue;
		
		public GameObject snapshotCamera;
		public GameSnapShotCamera snapShotScript;
		public SnapshotCameraScript mainSnapShotScript;
		
		public UISprite winlose;
		
		public UISprite car1Rank;
		public UISprite car2Rank;
		public UISprite car3Rank;
		public UISprite car4Rank;
	
		/// <summary>
		/// Winnings of this result, set by setBottomValue: coins and prize cash come from GameInfo
		/// only on a win and stay 0 otherwise.
		/// </summary>
		private int bonusCoins;
		private int bonusCash;
		private int bonusTotalCash;
        // Use this for initialization
        void Awake()
        {
        }
        void Start()
        {
            // Storys.passedLevel is called with the current story level only when a serial race
            // was won.
            if (GameInfo.result.isWin && GameInfo.racetype == RACETYPE.RACETYPE_SERIALS)
            {
                Storys.passedLevel(Storys.getStoryLevel());
            }
            Debug.Log("ResultCallback .........................Start");
            // Both branches show downtownPanel here, but each init method hides it again right
            // away, and setBottomValue shows it once counting begins.
            if (GameInfo.gametype == GameType.GAMETYPE_RACE)
            {
                panel1.active = true;
                panel2.active = false;
                downtownPanel.active = true;
                init4CarImage();
            }
            else
            {
                panel1.active = false;
                panel2.active = true;
                downtownPanel.active = true;
                StartCoroutine(initCarDealerImage());
            }


        }


        /// <summary>
        /// Unity runs OnEnable before Start, so snapShotScript and mainSnapShotScript have already
        /// been looked up by scene object name when Start builds the car images.
        /// </summary>
        void OnEnable()
        {
            UIEventListener.Get(nextButton).onClick = nextButtonClick;
            snapshotCamera = GameObject.Find("SnopShotCamera");
            snapShotScript = (GameSnapShotCamera)snapshotCamera.GetComponent("GameSnapShotCamera");
            GameObject sncamera = GameObject.Find("snapShotcamera");
            if (sncamera != null)
            {
                mainSnapShotScript = (SnapshotCameraScript)sncamera.GetComponent("SnapshotCameraScript");
                mainSnapShotScript.tt();
            }
            else
            {
                Debug.Log("mainSnapShotCamera is null ........................................................................");
            }

            // Registers the result screen with Global's child-scene tracking each time the object
            // is enabled.
            Global.addScene(Global.ChildScene.ChildScene_RaceResult);
        }
        void OnDisable()
        {

        }
        /// <summary>
        /// Leaves for the garage through Global.WaitScene with a 0.7 s argument; the button is
        /// active only once setBottomValue has credited the winnings.
        /// </summary>
        void nextButtonClick(GameObject button)
        {
            StartCoroutine(Global.WaitScene(0.7f, Global.Scene.Scene_MyGarage));
        }
        /// <summary>
        /// Maps a 0-based place to its sprite, 0 to game_race1 up to 3 to game_race4; any other
        /// value keeps the current sprite but still marks it changed.
        /// </summary>
        void setRankLabel(UISprite sp,int level)
        {
            if(level==0)
            {
                sp.spriteName="game_race1";
            }else if(level==1)
            {
               sp.spriteName="game_race2";
            }else if(level==2)
            {
                sp.spriteName="game_race3";
            }else if(level==3)
            {
                sp.spriteName="game_race4";
            }
            sp.MarkAsChanged();
        }
        /// <summary>
        /// Fills the four-car view: it hides slots 3 and 4 when fewer cars raced, then sets each
        /// shown slot's snapshot, name, stats and place, and finally starts the bonus count-up.
        /// </summary>
        void init4CarImage()
        {
            int carnum=GameInfo.cars.Count;
            downtownPanel.active = false;
            nextButton.active = false;
            if (carnum < 3)
            {
                car3Object.active = false;
            }
            if (carnum < 4)
            {
                car4Object.active = false;

            }
            car1.mainTexture = this.snapShotScript.car1snapshot;
            car1.MakePixelPerfect();
            car2.mainTexture = this.snapShotScript.car2snapshot;
            car2.MakePixelPerfect();
            if (carnum >= 3)
            {
                car3.mainTexture = this.snapShotScript.car3snapshot;
                car3.MakePixelPerfect();

            }
            if(carnum>=4)
            {
                car4.mainTexture = this.snapShotScript.car4snapshot;
                car4.MakePixelPerfect();
               
            }

            // The player's own slot, GameInfo.mycarindex, is labelled You instead of its result
            // name.
            if(GameInfo.mycarindex!=0)
            {
                this.car1NameValue.text=string.Empty+GameInfo.results[0].name;
            }else{
                this.car1NameValue.text="You";
            }

            if(GameInfo.mycarindex!=1)
            {
                this.car2NameValue.text=string.Empty+GameInfo.results[1].name;
            }else{
                this.car2NameValue.text="You";
            }

            if(carnum>=3)
            {
                if(GameInfo.mycarindex!=2)
                {
                    this.car3NameValue.text=string.Empty+GameInfo.results[2].name;
                }else{
                    this.car3NameValue.text="You";
                }

            }
            if(carnum>=4)
            {
                if(GameInfo.mycarindex!=3)
                {
                    this.car4NameValue.text=string.Empty+GameInfo.results[3].name;
                }else{
                    this.car4NameValue.text="You";
                }

            }

            
            // Finish time and mph100 get two decimals and an s; shifts read as
            // shifttimes/totalshifttimes, e.g. 4/5.
            car1FinishTimeValue.text = (string.Empty + GameInfo.results[0].finishtime.ToString("f2")) + "s";
            car1MaxSpeedValue.text = string.Empty + GameInfo.results[0].maxapeed.ToString("f2");
            car1Mph100Value.text = (string.Empty + GameInfo.results[0].mph100.ToString("f2")) + "s";
            car1ShiftValue.text = (string.Empty + GameInfo.results[0].shifttimes) + "/" + (GameInfo.results[0].totalshifttimes);

            car2FinishTimeValue.text = (string.Empty + GameInfo.results[1].finishtime.ToString("f2")) + "s";
            car2MaxSpeedValue.text = string.Empty + GameInfo.results[1].maxapeed.ToString("f2");
            car2Mph100Value.text = (string.Empty + GameInfo.results[1].mph100.ToString("f2")) + "s";
            car2ShiftValue.text = (string.Empty + GameInfo.results[1].shifttimes) + "/" + (GameInfo.results[1].totalshifttimes);
            if (carnum >= 3)
            {
                car3FinishTimeValue.text = (string.Empty + GameInfo.results[2].finishtime.ToString("f2")) + "s";
                car3MaxSpeedValue.text = string.Empty + GameInfo.results[2].maxapeed.ToString("f2");
                car3Mph100Value.text = (string.Empty + GameInfo.results[2].mph100.ToString("f2")) + "s";
                car3ShiftValue.text = (string.Empty + GameInfo.results[2].shifttimes) + "/" + (GameInfo.results[2].totalshifttimes);
            }
            if (carnum >= 4)
            {
                car4FinishTimeValue.text = (string.Empty + GameInfo.results[3].finishtime.ToString("f2")) + "s";
                car4MaxSpeedValue.text = string.Empty + GameInfo.results[3].maxapeed.ToString("f2");
                car4Mph100Value.text = (string.Empty + GameInfo.results[3].mph100.ToString("f2")) + "s";
                car4ShiftValue.text = (string.Empty + GameInfo.results[3].shifttimes) + "/" + (GameInfo.results[3].totalshifttimes);

            }
            // A car's place is the count of other results with a strictly lower finish time, so
            // equal times share a place; e.g. with times 10.2, 9.8, 11.0 and 10.5, slot 1 has one
            // faster car, which gives place 1 and game_race2.
            int rank=0;
            // All four loops read results 0 to 3 for any carnum, so GameInfo.results needs at
            // least four entries here.
            for(int i=0;i<4;i++){
                if(i!=0 && GameInfo.results[i].finishtime<GameInfo.results[0].finishtime){
                    rank++;
                }
                // Called on every iteration; only the last call, made after all four comparisons,
                // decides the sprite.
                setRankLabel(car1Rank,rank);
            }
            
            rank=0;
            for(int i=0;i<4;i++){
                if(i!=1 && GameInfo.results[i].finishtime<GameInfo.results[1].finishtime){
                    rank++;
                }
                setRankLabel(car2Rank,rank);
            }
            
            rank=0;
            for(int i=0;i<4;i++){
                if(i!=2 && GameInfo.results[i].finishtime<GameInfo.results[2].finishtime){
                    rank++;
                }
                 setRankLabel(car3Rank,rank);
            }
            
            rank=0;
            for(int i=0;i<4;i++){
                if(i!=3 && GameInfo.results[i].finishtime<GameInfo.results[3].finishtime){
                    rank++;
                }
                 setRankLabel(car4Rank,rank);
            }
            
            StartCoroutine(this.setBottomValue());
        }
        /// <summary>
        /// Returns the smaller of the two screen dimensions divided by 800, e.g. 1280 by 720 gives
        /// min(1.6, 0.9) = 0.9.
        /// </summary>
        public float getScale()
        {
            float wscale=Screen.width/800.0f;
            float hscale=Screen.height/800.0f;
            
            if(( wscale)<( hscale)){
                    return wscale;        
            }else{
                return hscale;
            }
        }
        /// <summary>
        /// Single-car path: shows the main snapshot texture and GameInfo.result's stats, sets the
        /// win or lose banner, then starts setBottomValue through WaitShowMyCarsBar.
        /// </summary>
        IEnumerator initCarDealerImage()
        {
            
            downtownPanel.active = false;
            nextButton.active = false;
            int myid=MyCarsManager.getMyCar().id;
            yield return new WaitForSeconds(0.0f);
            tex.active=true;
            tex.mainTexture = mainSnapShotScript.carTexture;
            tex.MarkAsChanged();
			
			yield return new WaitForSeconds (0.0f);
			
		
            car0FinishTimeValue.text = (string.Empty+GameInfo.result.finishtime.ToString("f2"))+"s";
            car0MaxSpeedValue.text = string.Empty + GameInfo.result.maxapeed.ToString("f2");
            car0Mph100Value.text = (string.Empty + GameInfo.result.mph100.ToString("f2")) + "s";
            car0ShiftValue.text = (string.Empty + GameInfo.result.shifttimes) + "/" + (GameInfo.result.totalshifttimes);
            
            
            if (GameInfo.result.isWin)
            {
                winlose.spriteName = "game_you_win";
                winlose.MarkAsChanged();
            }
            else
            {
                winlose.spriteName = "game_you_lose";
                winlose.MarkAsChanged();
            }
            
            WaitShowMyCarsBar();
        }
        /// <summary>
        /// Slides go in from one sprite-texture width to the right of its current local position
        /// back to that position, over deltatime seconds.
        /// </summary>
        void MoveFromRightToLeft(GameObject go,float deltatime)
        {
            go.active = true;
            UISprite spr = (UISprite) go.GetComponent("UISprite") ;
            float width = spr.mainTexture.width;
            
            Vector3 pos=go.transform.localPosition;
            float x=pos.x;
            float y=pos.y;
            float z=pos.z;
            
            // The zero target given to Begin is replaced right away by the explicit from and to
            // values.
            TweenPosition tp=TweenPosition.Begin(go,deltatime,new Vector3(0.0f,0.0f,0.0f));
            tp.from=new Vector3(x+width,y,z);
            tp.to=new Vector3(x,y,z);

        }
        void WaitShowMyCarsBar()
        {
            StartCoroutine(this.setBottomValue());
            
            
        }
		
		/// <summary>
		/// Hides icon and label for start_delta seconds, then counts the label up from 0 to value
		/// once per frame; e.g. value 60 with duration 0.6 shows 30 after 0.3 s.
		/// </summary>
		IEnumerator labelValueIncrease(UISprite icon,UILabel label,int value,float start_delta,float duration){

			icon.active=false;
			label.active=false;
			yield return new WaitForSeconds(start_delta);
			label.active=true;
			icon.active=true;
			
			float progress=0.0f;
			float elapsed=0.0f;
			// The 2.5 s cap ends the count even for a longer duration, and the line after the loop
			// then writes the exact value.
			while(progress<1.0f &&elapsed<2.5f){
				label.text=(string.Empty +(int)((float)value*progress));
				elapsed+=Time.deltaTime;
				progress=elapsed/duration;
				yield return new WaitForSeconds(0.0f);
			}
			label.text=string.Empty+value;
		}
		
		/// <summary>
		/// Count-up time for a bonus: a tenth of a second per unit, clamped to 0.1–0.6 s; e.g. 0
		/// gives 0.1, 3 gives 0.3 and 200 gives 0.6.
		/// </summary>
		float get_value_increase_time(int value){
			float time=value/10.0f;
			if(time<0.1f){
				time=0.1f;
			}
			if(time>0.6f){
				time=0.6f;
			}
			return time;
			
		}
        /// <summary>
        /// Works out the winnings, animates them row by row, then records stats and credits Money;
        /// this is the only place the next button is re-enabled.
        /// </summary>
        IEnumerator setBottomValue()
        {
			
			downtownPanel.active=true;
			
            this.bonusCoins = 0;
            this.bonusCash = 0;

            if (GameInfo.result.isWin)
            {
                this.bonusCoins = GameInfo.bonuscoins;
                this.bonusCash = GameInfo.bounscash;
            }

            int rating=0;
            int bonusPerfectShift=0;
            int bonusRace=0;
            int bonusLaunch=0;
            bonusTotalCash=0;
            if(GameInfo.gametype==GameType.GAMETYPE_RACE)
            {
                
                // Rating is 3 minus missed shifts, clamped to 0–2, plus 1 for a perfect start, so
                // it runs from 0 to 3; e.g. 4 of 5 shifts gives 3 - 5 + 4 = 2, and a perfect start
                // makes it 3.
                rating=3-GameInfo.results[GameInfo.mycarindex].totalshifttimes+GameInfo.results[GameInfo.mycarindex].shifttimes;
                if(rating<0){
                    rating=0;
                }
                if(rating>2){
                    rating=2;
                }
                if(GameInfo.results[GameInfo.mycarindex].isPerfectStart>0){
                    rating=rating+1;
                }
                // The shift bonus is paid per perfect shift and the launch bonus is scaled by
                // isPerfectStart, both at rates set by the current car's level; e.g. level 2 with
                // 4 shifts and isPerfectStart 1 gives 4 x 8 = 32 and 1 x 25 = 25.
                bonusPerfectShift=GameInfo.results[GameInfo.mycarindex].shifttimes*this.getPerfectShiftBonus();
                bonusLaunch=GameInfo.results[GameInfo.mycarindex].isPerfectStart*this.getPerfectLaunchBonus();
            }
            else
            {
                rating = 3 - GameInfo.result.totalshifttimes + GameInfo.result.shifttimes;
                if (rating < 0)
                {
                    rating = 0;
                }
                if (rating > 2)
                {
                    rating = 2;
                }
                if (GameInfo.result.isPerfectStart > 0)
                {
                    rating = rating + 1;
                }
                bonusPerfectShift = GameInfo.result.shifttimes * this.getPerfectShiftBonus();
                bonusLaunch = GameInfo.result.isPerfectStart * this.getPerfectLaunchBonus();
            }
            
            // Adding 1 to the rating means even rating 0 earns one step; e.g. rating 3 at level 2
            // gives 4 x 8 = 32.
            bonusRace=(rating+1)*this.getRatingBonus();
            
            // Total cash adds the prize cash, which is 0 on a loss, while coins are counted and
            // credited separately; with the numbers above and no prize, 25 + 32 + 32 = 89.
            bonusTotalCash=bonusLaunch+bonusPerfectShift+bonusRace+this.bonusCash;
			
			// Final values are written now, but each label stays hidden until its count-up starts,
			// and the count-up rewrites it from 0.
			raceBonusValue.text=string.Empty+bonusRace;
			launchBonusValue.text=string.Empty+bonusLaunch;
			perfectSheftBonusValue.text=string.Empty+bonusPerfectShift;
			racePrizeBonusValue.text=string.Empty+this.bonusCash;
			coinsWonBonusValue.text=string.Empty+this.bonusCoins;
			totalSliverBonusIcon.active=true;
			totalSliverBonusValue.text=string.Empty+this.bonusTotalCash;
			totalCoinsBonusIcon.active=true;
			totalCoinsBonusValue.text=string.Empty+this.bonusCoins;
			// Rows start one after another, each delayed by the sum of the earlier durations; e.g.
			// durations of 0.6, 0.6 and 0.6 start the third row at 1.2 s.
			float total_duration=0.0f;
			float t1=get_value_increase_time(bonusRace);
			float t2=get_value_increase_time(bonusLaunch);
			float t3=get_value_increase_time(bonusPerfectShift);
			float t4=get_value_increase_time(this.bonusCash);
			float t5=get_value_increase_time(this.bonusCoins);
			float t6=get_value_increase_time(bonusTotalCash);
			float t7=get_value_increase_time(this.bonusCoins);
			
			StartCoroutine(labelValueIncrease(raceBonusIcon,raceBonusValue,bonusRace,0.0f,t1));
			total_duration+=t1;
			StartCoroutine(labelValueIncrease(launchBonuIcon,launchBonusValue,bonusLaunch,total_duration,t2));
			total_duration+=t2;
			StartCoroutine(labelValueIncrease(perfectSheftBonusIcon,perfectSheftBonusValue,bonusPerfectShift,total_duration,t3));
			total_duration+=t3;
			StartCoroutine(labelValueIncrease(racePrizeBonusIcon,racePrizeBonusValue,this.bonusCash,total_duration,t4));
			total_duration+=t4;
			StartCoroutine(labelValueIncrease(coinsWonBonusIcon,coinsWonBonusValue,this.bonusCoins,total_duration,t5));
			total_duration+=t5;
			StartCoroutine(labelValueIncrease(totalSliverBonusIcon,totalSliverBonusValue,this.bonusTotalCash,total_duration,t6));
			total_duration+=t6;
			StartCoroutine(labelValueIncrease(totalCoinsBonusIcon,totalCoinsBonusValue,this.bonusCoins,total_duration,t7));
			total_duration+=t7;
			
			// Waits for the last row plus 0.2 s, so stats and money change only after the count-up
			// has had its full time.
			yield return new WaitForSeconds(total_duration+0.2f);
			
			GeneralStat.totalgames++;
			if(GameInfo.result.isWin){
				GeneralStat.win++;
			}
			
			// Each best keeps the lower time; best12time is considered only for the two mile types
			// tested here.
			if(GameInfo.best14time<GeneralStat.best4time){
				GeneralStat.best4time=GameInfo.best14time;
			}
			
			if(GameInfo.miles==MILETYPE.MILETYPE_QUARTER||GameInfo.miles==MILETYPE.MILETYPE_EIGHTHALF){
				if(GameInfo.best12time<GeneralStat.best2time){
					GeneralStat.best2time=GameInfo.best12time;
				}
			}
			
			// Distance is stored in units that the profile screen divides by 8: EIGHTHALF adds 4
			// (shown as 0.5 mi), QUARTER adds 2 (0.25 mi), and any other type adds 8 (1 mi).
			if(GameInfo.miles==MILETYPE.MILETYPE_EIGHTHALF){
				GeneralStat.totalmiles+=4.0f;
			}else if(GameInfo.miles==MILETYPE.MILETYPE_QUARTER){
				GeneralStat.totalmiles+=2.0f;
			}else{
				GeneralStat.totalmiles+=8.0f;
			}
			
			GeneralStat.totalperfectshift+=(GameInfo.gametype==GameType.GAMETYPE_RACE)?GameInfo.results[GameInfo.mycarindex].shifttimes:GameInfo.result.shifttimes;
			GeneralStat.totalcashearned+=this.bonusTotalCash;
			GeneralStat.totalcoinsearned+=this.bonusCoins;
			
			GeneralStat.Save();
			
			// Money is credited after the stats are saved, and the two messages are created only
			// after both balances change.
			Money.addCoins (this.bonusCoins);
            Money.addSliver (bonusTotalCash);
            new MessageCoinsChange ();
            new MessageSliverChange ();
            nextButton.active = true;
        }
        /// <summary>
        /// Per-shift cash for car levels 1 to 8, from 6 up to 22; any other level falls back to 6.
        /// </summary>
        int getPerfectShiftBonus()
        {
            int level = MyCarsManager.getMyCar().level;
            if (level == 1)
            {
                return 6;
            }
            if (level == 2)
            {
                return 8;
            }
            if (level == 3)
            {
                return 10;
            }
            if (level == 4)
            {
                return 12;
            }
            if (level == 5)
            {
                return 16;
            }
            if (level == 6)
            {
                return 18;
            }
            if (level == 7)
            {
                return 20;
            }
            if (level == 8)
            {
                return 22;
            }
            return 6;
        }
        /// <summary>
        /// Perfect-launch cash for levels 1 to 8, from 20 up to 65; any other level returns 100,
        /// above every listed level.
        /// </summary>
        int getPerfectLaunchBonus()
        {
            int level = MyCarsManager.getMyCar().level;
            if (level == 1)
            {
                return 20;
            }
            if (level == 2)
            {
                return 25;
            }
            if (level == 3)
            {
                return 30;
            }
            if (level == 4)
            {
                return 35;
            }
            if (level == 5)
            {
                return 45;
            }
            if (level == 6)
            {
                return 50;
            }
            if (level == 7)
            {
                return 60;
            }
            if (level == 8)
            {
                return 65;
            }
            return 100;
        }
        /// <summary>
        /// Cash per rating step for levels 1 to 8, from 6 up to 20; any other level falls back to
        /// 6.
        /// </summary>
        int getRatingBonus()
        {
            int level = MyCarsManager.getMyCar().level;
            if (level == 1)
            {
                return 6;
            }
            if (level == 2)
            {
                return 8;
            }
            if (level == 3)
            {
                return 9;
            }
            if (level == 4)
            {
                return 11;
            }
            if (level == 5)
            {
                return 14;
            }
            if (level == 6)
            {
                return 15;
            }
            if (level == 7)
            {
                return 18;
            }
            if (level == 8)
            {
                return 20;
            }
            return 6;
        }
    }
	
}
