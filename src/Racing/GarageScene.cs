/*
 * Runs the garage screen: it shows an owned car as a 3D model, lets touch drags orbit a camera
 * around it, and moves between sub-views kept on Global's child-scene stack. These sub-views are
 * the main bar, my-cars list, paint, upgrade and the full-screen car views. Buttons and taps push
 * a child scene with Global.addScene and slide bars with TweenPosition. back() pops one child
 * scene and reverses those slides. screenCarid is the shared index of the displayed car; initCar,
 * setCarColor, snapshot and ShowCar all read it, so it must be set before they run. Touch input is
 * ignored while Global.isAnimation is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Racing
{

	/// <summary>
	/// Scene controller for the garage. Public fields are assigned in the inspector; the button and
	/// camera objects without public fields are looked up by hierarchy path in Awake and Start.
	/// </summary>
	public class GarageScene : MonoBehaviour {
		public UIPanel bgPanel;
		GameObject topBar;
		
		public GameObject bottomBar;
		public GameObject paintBottomBar;
		public GameObject myCarsBottomBar;
		public UIButton carDealerButton;
		public UICamera uiCamera;
		public Transform carCamera;
		public Transform originCarCamera;
		
		
		public UIGrid colorGrid;
		
		
		
		public UIPanel paintPanel;
		
		public UITexture bigBrand;
		public UIGrid myCarsGrid;
		public UIPanel myCarsScrollView;
		
		public UICenterOnChild myCarsGridCenter;
		public UICenterOnChild paintGridCenter;
		
		public GameObject sellCarButton;
		
		public GameObject selectCarButton;
		
		public GameObject paintSelectButton;

		/// <summary>
		/// Last touch position, divided by Screen.height on both axes, so each drag delta is
		/// measured against the previous frame's point.
		/// </summary>
		float x=0f;
		float y=0f;
		
		float speed=0f;
		float speedy=0f;
		/// <summary>
		/// Drag velocity that the touch handlers accumulate and Update uses for yaw (dx) and pitch
		/// (dy), decaying it each frame.
		/// </summary>
		float dx=0f;
		float dy=0f;
		
		/// <summary>
		/// Set by any drag; while true, Update turns the camera. It is cleared by touch-up, by
		/// stopRotation, or once both velocities fall below 0.01.
		/// </summary>
		bool isRotate=false;
		
		bool isLeft=false;
		
		
		GameObject CardDealerButton;
		GameObject NextButton;
		public UIButton PaintButton;
		GameObject upgradeButton;
		GameObject mycarsButton;
		
		
		/// <summary>
		/// Twenty-one preset colour pairs filled in Awake; PaintItemButtonClick reads entry i-1 for
		/// swatch number i.
		/// </summary>
		Color[] paint_color1=new Color[21];
		Color[] paint_color2=new Color[21];
		
		
		Color[] car_color1=new Color[21];
		Color[] car_color2=new Color[21];
		
		public GameObject upgradePanel;
		

		GameObject car;
		GameObject garage;
		
		/// <summary>
		/// Index into MyCarsManager's list of owned cars for the car on screen. It differs from the
		/// selected car while browsing the my-cars bar.
		/// </summary>
		int screenCarid;
		/// <summary>
		/// Items of the my-cars grid, named "cm" plus their list index, so myCarsOnCenter can read
		/// the index back from the name.
		/// </summary>
		List<GameObject> brandItems;
		
		/// <summary>
		/// Colour swatches of the paint bar, named "col" plus the index into the car's colour list.
		/// </summary>
		List<GameObject> colorItems;
		
		public Transform startCameraPos;
		public Transform endCameraPos;
		
		public Transform originRealCameraPos;
		public Transform realCarCamera;
		
		GameObject snapshotCameraGameObject;
		SnapshotCameraScript snapshotCameraScript;
		Camera snapshotCamera;
		
		
		public InfoCallback infoPanel;
		
		
		bool isColorInit=false;
		
		public UILabel myCarSellNumber;
		
		/// <summary>
		/// Swatch index last previewed in the paint view; paintSelectButtonClick stores it as the
		/// car's colour.
		/// </summary>
		int paintIndex;
		
		/// <summary>
		/// Applies the change after a zero-second wait, so it lands at least one frame later than
		/// the caller. With isInner set, the big brand shows and the panel sits at depth 0 behind
		/// the UI. Otherwise the brand hides and the panel goes to depth 100 to cover everything.
		/// isActive false hides the panel in both cases.
		/// </summary>
		IEnumerator  bgActive (bool isInner,bool isActive)
		{
			yield return new WaitForSeconds (0.0f);
			if (isInner) {
				if (isActive) {
					bgPanel.active=true;
					bigBrand.active=true;
					bgPanel.depth=0;
				} else {
					bgPanel.active=false;
				}
				
			} else { 
			
				bigBrand.active=false;
				if (isActive) {
					bgPanel.active=true;
					bgPanel.depth=100;
				} else {
					bgPanel.active=false;
				}
			}
		}
		
		/// <summary>
		/// Hooks the bottom-bar buttons by their hierarchy paths, so moving or renaming those
		/// objects breaks the lookups. It also pushes GarageScene as the base child scene that
		/// every back() branch returns towards.
		/// </summary>
		void Awake(){
			brandItems=new List<GameObject> ();
			colorItems=new List<GameObject> ();
			CardDealerButton = GameObject.Find ("UI/Camera/Bottom/CarDealerButton");
			UIEventListener.Get (CardDealerButton).onClick = CardDealerButtonClick;
			
			NextButton = GameObject.Find ("UI/Camera/Bottom/NextButton");
			UIEventListener.Get (NextButton).onClick = NextButtonClick;
			
			
			UIEventListener.Get (PaintButton.gameObject).onClick = PaintButtonClick;
		
			upgradeButton=GameObject.Find ("UI/Camera/Bottom/UpgradButton");
			UIEventListener.Get (upgradeButton).onClick = UpgradeButtonClick;
		
			mycarsButton=GameObject.Find ("UI/Camera/Bottom/myCarsButton");
			UIEventListener.Get (mycarsButton).onClick = MyCarsButtonClick;
		
		
			Messenger.instance.Listen ("Back", gameObject);
			
			car=null;
			
			Global.isAnimation = false;
			Global.addScene (Global.ChildScene.GarageScene);
			// Fills the preset pairs for indices 0 to 20, matching swatch numbers 1 to 21 in
			// PaintItemButtonClick.
			paint_color1[0].r=0.584314f;paint_color1[0].g=0.580392f;paint_color1[0].b=0.580392f;
			paint_color2[0].r=0.298039f;paint_color2[0].g=0.294118f;paint_color2[0].b=0.294118f;		
			paint_color1[1].r=0.454902f;paint_color1[1].g=0.454902f;paint_color1[1].b=0.454902f;
			paint_color2[1].r=0.196078f;paint_color2[1].g=0.196078f;paint_color2[1].b=0.196078f;
			paint_color1[2].r=0.454902f;paint_color1[2].g=0.360784f;paint_color1[2].b=0.403922f;
			paint_color2[2].r=0.211765f;paint_color2[2].g=0.262745f;paint_color2[2].b=0.286275f;
			paint_color1[3].r=0.388235f;paint_color1[3].g=0.470588f;paint_color1[3].b=0.552941f;
			paint_color2[3].r=0.388235f;paint_color2[3].g=0.470588f;paint_color2[3].b=0.552941f;
			paint_color1[4].r=0.290196f;paint_color1[4].g=0.0627451f;paint_color1[4].b=0.0588235f;
			paint_color2[4].r=0.137255f;paint_color2[4].g=0.0980392f;paint_color2[4].b=0.0823529f;
			paint_color1[5].r=0.929412f;paint_color1[5].g=0.0352941f;paint_color1[5].b=0.0352941f;
			paint_color2[5].r=0.207843f;paint_color2[5].g=0.0588235f;paint_color2[5].b=0.0588235f;
			paint_color1[6].r=0.741176f;paint_color1[6].g=0.0941176f;paint_color1[6].b=0.231373f;
			paint_color2[6].r=0.356863f;paint_color2[6].g=0.0901961f;paint_color2[6].b=0.121569f;
			paint_color1[7].r=0.819608f;paint_color1[7].g=0.247059f;paint_color1[7].b=0.0941176f;
			paint_color2[7].r=0.294118f;paint_color2[7].g=0.113725f;paint_color2[7].b=0.0980392f;
			paint_color1[8].r=0.509804f;paint_color1[8].g=0.235294f;paint_color1[8].b=0.113725f;
			paint_color2[8].r=0.215686f;paint_color2[8].g=0.0823529f;paint_color2[8].b=0.0352941f;
			paint_color1[9].r=0.819608f;paint_color1[9].g=0.396078f;paint_color1[9].b=0;
			paint_color2[9].r=0.576471f;paint_color2[9].g=0.172549f;paint_color2[9].b=0.0745098f;
			paint_color1[10].r=0.901961f;paint_color1[10].g=0.509804f;paint_color1[10].b=0f;
			paint_color2[10].r=0.294118f;paint_color2[10].g=0.219608f;paint_color2[10].b=0.0784314f;
			paint_color1[11].r=0.552941f;paint_color1[11].g=0.521569f;paint_color1[11].b=0.258824f;
			paint_color2[11].r=0.352941f;paint_color2[11].g=0.317647f;paint_color2[11].b=0.133333f;
			paint_color1[12].r=0.321569f;paint_color1[12].g=0.415686f;paint_color1[12].b=0.0823529f;
			paint_color2[12].r=0.239216f;paint_color2[12].g=0.294118f;paint_color2[12].b=0.0823529f;
			paint_color1[13].r=0.219608f;paint_color1[13].g=0.439216f;paint_color1[13].b=0.184314f;
			paint_color2[13].r=0.117647f;paint_color2[13].g=0.294118f;paint_color2[13].b=0.0823529f;
			paint_color1[14].r=0.176471f;paint_color1[14].g=0.34902f;paint_color1[14].b=0.231373f;
			paint_color2[14].r=0.117647f;paint_color2[14].g=0.172549f;paint_color2[14].b=0.121569f;
			paint_color1[15].r=0.0392157f;paint_color1[15].g=0.2f;paint_color1[15].b=0.411765f;
			paint_color2[15].r=0.145098f;paint_color2[15].g=0.243137f;paint_color2[15].b=0.368627f;
			paint_color1[16].r=0.027451f;paint_color1[16].g=0.164706f;paint_color1[16].b=0.321569f;
			paint_color2[16].r=0.0588235f;paint_color2[16].g=0.0901961f;paint_color2[16].b=0.121569f;
			paint_color1[17].r=0.0941176f;paint_color1[17].g=0.0941176f;paint_color1[17].b=0.0941176f;
			paint_color2[17].r=0.203922f;paint_color2[17].g=0.2f;paint_color2[17].b=0.168627f;
			paint_color1[18].r=0.117647f;paint_color1[18].g=0.117647f;paint_color1[18].b=0.117647f;
			paint_color2[18].r=0.329412f;paint_color2[18].g=0.32549f;paint_color2[18].b=0.317647f;
			paint_color1[19].r=0.282353f;paint_color1[19].g=0.282353f;paint_color1[19].b=0.282353f;
			paint_color2[19].r=0.941176f;paint_color2[19].g=0.913725f;paint_color2[19].b=0.882353f;
			paint_color1[20].r=0.545098f;paint_color1[20].g=0.388235f;paint_color1[20].b=0.00784314f;
			paint_color2[20].r=0.921569f;paint_color2[20].g=0.894118f;paint_color2[20].b=0.862745f;
			// Runs each time the my-cars scroll view finishes centring on an item, which is how
			// swiping the list changes the displayed car.
			myCarsGridCenter.onFinished += myCarsOnCenter;
			UIEventListener.Get (sellCarButton).onClick = sellButtonClick;
			UIEventListener.Get (selectCarButton).onClick = selectButtonClick;
			UIEventListener.Get (paintSelectButton).onClick = paintSelectButtonClick;
		
			// Select and sell stay hidden until a car is shown in the my-cars view; ShowCar and
			// showMycarsInfo turn them back on.
			selectCarButton.active=false;
			sellCarButton.active=false;	
			
		
			isColorInit=false;
			
		}
		// Use this for initialization
		void Start () {
			EasyTouch.instance.nGUICameras.Add(uiCamera.camera);
			Messenger.instance.Listen ("SellCar", gameObject);			
			
			topBar=GameObject.Find("UI/Camera/Top");
			garage= GameObject.Find("garage");
			snapshotCameraGameObject = GameObject.Find("snapShotcamera");
			snapshotCameraScript = (SnapshotCameraScript)snapshotCameraGameObject.GetComponent( "SnapshotCameraScript" );
			snapshotCamera=(Camera)(snapshotCameraGameObject.gameObject.GetComponent("Camera"));
			
			if(MyCarsManager.getCarNumber()==0){
				StartCoroutine(Global.WaitScene(0f,Global.Scene.CardealerScene));
			}else{
				
				int showMyLibrary=PlayerPrefs.GetInt("isinmycars",0);
				if(showMyLibrary==1){
					StartCoroutine (WaitShowMyCarsBar(false));
					PlayerPrefs.SetInt("isinmycars",0);
					PlayerPrefs.Save();
					
				}else{
				
					// screenCarid must be set before initCar, because initCar loads the prefab of
					// the car at this index.
					screenCarid=MyCarsManager.getMayCarIndex();
					
					
					
				
					initCar();
				
					new MessageChangeCar (MyCarsManager.getMyCar (), false);
				
					StartCoroutine(Global.PlaySequence(carCamera,startCameraPos,endCameraPos,0.6f));
				
					
					
					Debug.Log("............................................. " + Application.persistentDataPath);
					
					// Needs the model that initCar just created, because snapshot retags and
					// relayers the car object.
					snapshot();
					setCarColor();
				}
			}
			
			
			// Shows the garage tutorial only while exactly one car is owned and the tutorial flag
			// is unset.
			if(MyCarsManager.getCarNumber()==1 && !Money.hasFinishTutroial()){
				new MessageShowDialog(DialogType.tutor_garage, MyCarsManager.getMyCar().index);
			}
		}
		
		
		/// <summary>
		/// Takes a picture of car plus garage, saved under the car's id as a string. Both objects
		/// are retagged "SnapTarget" and moved, children included, to layer 11 for the shot. They
		/// are then set to layer 9 and their own tags are restored, so both end on layer 9 whatever
		/// layer they had before. car must not be null, so initCar has to run first.
		/// </summary>
		void snapshot(){
			snapshotCamera.enabled=true;
			
			string carTag=car.tag;
			car.tag="SnapTarget";
			string garageTag=garage.tag;
			garage.tag="SnapTarget";
			Global.ChangeLayersRecursively( car, 11 );
			Global.ChangeLayersRecursively( garage, 11 );
			snapshotCameraScript.TakeSnapshot("" + MyCarsManager.getCar(screenCarid).id);
			Global.ChangeLayersRecursively(car,9);
			Global.ChangeLayersRecursively( garage, 9 );
			car.tag=carTag;garage.tag=garageTag;
			snapshotCamera.enabled=false;
		}
		
		/// <summary>
		/// Replaces the model with the prefab for the car at screenCarid; for example, a car whose
		/// index is 5 loads "cars/c5". The old model is destroyed immediately, so only one object
		/// named "car" exists when the new one is created. Orientation and height are fixed, and
		/// CarWheel is added by name.
		/// </summary>
		void initCar(){
			if (car != null) {
				DestroyImmediate (car);
			}
			
			Debug.Log("...................................................." +  "my car index " +  MyCarsManager.getMyCar().index);
			car= (GameObject)Instantiate (Resources.Load ("cars/c" + MyCarsManager.getCar(screenCarid).index));
			
			car.transform.localScale = new Vector3 (1, 1, 1);
			car.transform.eulerAngles = new Vector3 (-90f, -170, 0);
			car.name = "car";
			car.transform.localPosition = new Vector3 (car.transform.localPosition.x, 0.2638583f, car.transform.localPosition.z);
			
			
			car.AddComponent("CarWheel");
		}
		
		/// <summary>
		/// Swaps the displayed car behind the background panel. It stops rotation, covers the view,
		/// rebuilds and recolours the model, then waits 0.5 s and uncovers it with camera sweeps.
		/// After 0.6 s more, in the my-cars view, it reveals the info panel, select and sell. For
		/// example, a price of 1999 shows a sell value of (int)1399.3 = 1399.
		/// </summary>
		IEnumerator ShowCar()
		{
			stopRotation();
			StartCoroutine(bgActive(true,true));
			
			
			if(Global.currentScene()==Global.ChildScene.MyCarsScene){
				Debug.Log(".................ShowCar... screenCarid " +  MyCarsManager.getCar(screenCarid).level);
				new MessageChangeCar (MyCarsManager.getCar(screenCarid) ,true);
			}else{
				Debug.Log("..................ShowCar. screenCarid " +  MyCarsManager.getCar(screenCarid).level);
				new MessageChangeCar (MyCarsManager.getCar(screenCarid) ,false);
			}
			
			
			// The brand texture is looked up in DRCarManager by the car's index and loaded from
			// "brand/<brand>".
			bigBrand.mainTexture=(Texture)Resources.Load("brand/" + DRCarManager.getCar(MyCarsManager.getCar(screenCarid).index).brand);
			
			bigBrand.pivot=UIWidget.Pivot.Center;
			bigBrand.MakePixelPerfect();
			
			initCar();
			setCarColor();
			if(Global.currentScene()==Global.ChildScene.MyCarsScene){
				// The info panel is switched on only for the reset call, then hidden again until
				// the reveal at the end.
				infoPanel.active=true;
				infoPanel.reset(MyCarsManager.getCar(screenCarid));
				infoPanel.active=false;
				sellCarButton.active=false;
				selectCarButton.active=false;
				
				
			}
			
			
			yield return new WaitForSeconds (0.5f);
			
			StartCoroutine(bgActive(true,false));
			
			StartCoroutine(Global.PlaySequence(carCamera,startCameraPos,endCameraPos,0.6f));
			StartCoroutine(Global.PlaySequence(realCarCamera,originRealCameraPos,originRealCameraPos,0.1f));
			
			yield return new WaitForSeconds (0.6f);
			
			if(Global.currentScene()==Global.ChildScene.MyCarsScene){
				
				// Sell shows only when more than one car is owned, so the last car can't be sold.
				if(MyCarsManager.getCarNumber()>1){
					sellCarButton.active=true;
					myCarSellNumber.text=""+ (int)(MyCarsManager.getCar(screenCarid).price * 0.7f);
				}
				selectCarButton.active=true;
				infoPanel.active=true;
			}
			
		}
	
		/// <summary>
		/// Subscribes the gesture handlers while enabled. OnDisable and OnDestroy both unsubscribe,
		/// and removing a handler that is no longer attached is a no-op for C# events.
		/// </summary>
		void OnEnable(){
			EasyTouch.On_SimpleTap += On_SimpleTap;	
			EasyTouch.On_TouchStart += On_TouchStart;	
			EasyTouch.On_TouchDown += On_TouchDown;	
			EasyTouch.On_TouchUp += On_TouchUp;	
		}
		
		void OnDisable(){
			UnsubscribeEvent();
		}
		
		void OnDestroy(){
			UnsubscribeEvent();
		}
		
		void UnsubscribeEvent(){
			EasyTouch.On_SimpleTap -= On_SimpleTap;	
			EasyTouch.On_TouchStart -= On_TouchStart;	
			EasyTouch.On_TouchDown -= On_TouchDown;	
			EasyTouch.On_TouchUp -= On_TouchUp;	
		}
		
		/// <summary>
		/// A tap toggles between a base view and its full-screen state. Garage goes to CarProduce,
		/// MyCars to CarInfo and Paint to PaintPanel, each hiding the bars first. A tap in any of
		/// those three full-screen states calls back() to restore the view. Taps are ignored during
		/// animations and in the upgrade view.
		/// </summary>
		void On_SimpleTap(Gesture gesture)
		{
			
			
			if(Global.isAnimation || !isHandleTouch()){
				return;	
			}
			Debug.Log("SimpleTap " + Global.currentScene());
		
			if(Global.currentScene()==Global.ChildScene.GarageScene){
				
				// hideBar must run before addScene because it chooses which bottom bar to slide
				// from the current child scene.
				hideBar();
				
				Global.addScene(Global.ChildScene.CarProduceScene);
				return;
			}else if(Global.currentScene()==Global.ChildScene.MyCarsScene){
				hideBar();
				Global.addScene(Global.ChildScene.CarInfo);
				return;
			}else if(Global.currentScene()==Global.ChildScene.PaintScene){
				hideBar();
				Global.addScene(Global.ChildScene.PaintPanelScene);
				return;
			}else if(Global.currentScene()==Global.ChildScene.CarInfo){
				StartCoroutine(back());
				return;
			}else if(Global.currentScene()==Global.ChildScene.CarProduceScene){
				StartCoroutine(back());
				return;
			}else if(Global.currentScene()==Global.ChildScene.PaintPanelScene){
				StartCoroutine(back());
				return;
			}
		}
		
		public void On_TouchStart( Gesture gesture) {
			if(Global.isAnimation || !isHandleTouch()){
				return;
			}
			// Both axes are divided by the screen height, so equal finger distances give equal
			// deltas horizontally and vertically. On a 1080-pixel-tall screen, x = 540 gives 0.5.
			x=gesture.position.x/Screen.height;
			y=gesture.position.y/Screen.height;
            
        }
		
		/// <summary>
		/// Adds the movement since the last event to the drag velocity; for example, x going from
		/// 0.50 to 0.52 adds 0.02 to dx. During an animation it only tracks the position, so the
		/// drag doesn't jump when the animation ends.
		/// </summary>
		public void On_TouchDown( Gesture gesture) 
		{
			
			if(!isHandleTouch()){
				return;
			}
			float tx=gesture.position.x/Screen.height;
			
			float ty=gesture.position.y/Screen.height;
			
			
			if(Global.isAnimation){
				x=tx;
				y=ty;
				return;
			}
			
			dx+=tx-x;
			dy+=ty-y;
			
			
			x=tx;
			y=ty;
			
			isRotate=true;
			
		}
        /// <summary>
        /// Ends rotation at finger lift. dx and dy keep their values and add to the next drag
        /// unless stopRotation has cleared them.
        /// </summary>
        public void On_TouchUp(Gesture gesture)
        {
			if(!isHandleTouch()){
				return;
			}
			isRotate=false;
        }
		
		/// <summary>
		/// Fades the background panel in over 0.6 s from alpha 0 to 1, hides the bars, and loads
		/// the dealer scene once the fade has finished.
		/// </summary>
		void CardDealerButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			
			
			StartCoroutine(bgActive(false,true));
			TweenAlpha bgAlpha=TweenAlpha.Begin(bgPanel.gameObject,0.6f,1);
			bgAlpha.from=0;
			hideBar();
			StartCoroutine (Global.WaitScene (0.6f, Global.Scene.CardealerScene));
		}
		
		/// <summary>
		/// Same fade as the dealer button, but it loads CarProduceScene after 0.7 s.
		/// </summary>
		void NextButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			StartCoroutine(bgActive(false,true));
			TweenAlpha bgAlpha=TweenAlpha.Begin(bgPanel.gameObject,0.6f,1);
			bgAlpha.from=0;
			hideBar();
			StartCoroutine (Global.WaitScene (0.7f, Global.Scene.CarProduceScene));
		}
		
		/// <summary>
		/// Does nothing for cars whose colour can't change. paintIndex starts at the car's current
		/// colour index before PaintScene is pushed.
		/// </summary>
		void PaintButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			
			if(MyCarsManager.getMyCar().car.canChangeColor()){
				paintIndex=MyCarsManager.getMyCar().getColorIndex();
				Global.addScene(Global.ChildScene.PaintScene);
				
				// Begin starts a 0.6 s tween, and the from/to assignments replace its endpoints.
				// The bar therefore slides from y -240, where bars rest when shown, to y -360, off
				// screen, wherever it was before.
				TweenPosition ta=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
				ta.from=new Vector3(0,-240,0);
				ta.to=new Vector3(0,-360,0);
				
				StartCoroutine(WaitShowPaintBar());
			}
			
		}
		
		/// <summary>
		/// Waits 0.8 s so the 0.6 s bar slide has finished, then creates the upgrade panel under
		/// the UI camera. The panel is created only if none exists; back() destroys it, so each
		/// visit builds a fresh one.
		/// </summary>
		IEnumerator WaitShowUpgrade()
		{
			
			
			yield return new WaitForSeconds( 0.8f );
			if(upgradePanel==null){
				upgradePanel = (GameObject)Instantiate (Resources.Load ("UI/UpgradePanel"),uiCamera.transform.position,uiCamera.transform.rotation);
				upgradePanel.transform.parent = uiCamera.transform;
				upgradePanel.transform.localScale = new Vector3 (1, 1, 1);
				
				upgradePanel.name = "upgradePanel";
				yield return new WaitForSeconds( 0f );
			}
		}
		
		void UpgradeButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			Global.addScene(Global.ChildScene.UpgradeScene);
			
			TweenPosition ta=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
			ta.from=new Vector3(0,-240,0);
			ta.to=new Vector3(0,-360,0);
			
			StartCoroutine (WaitShowUpgrade());
		}
		
		/// <summary>
		/// Reads the index from the centred item's name after the "cm" prefix; for example, "cm3"
		/// gives 3. The car is rebuilt only when that index differs from the one on screen, so
		/// re-centring on the same item costs nothing.
		/// </summary>
		void myCarsOnCenter(){
			int newCarid=-1;
			for(int i=0;i<brandItems.Count;i++){
				if(brandItems[i]==myCarsGridCenter.centeredObject){
					newCarid=int.Parse(brandItems[i].name.Substring(2));
					break;
				}
			}
			
			if(newCarid!=screenCarid){
				screenCarid=newCarid;
				
				StartCoroutine(ShowCar());
			}
		}
		
		/// <summary>
		/// Opens the my-cars view and rebuilds one grid item per owned car. With isAnimation set,
		/// the main bar slides away and the list bar slides up. Without it, the background panel
		/// covers the view and the main bar is placed off screen directly. Finally it shows the
		/// selected car and centres the list on it.
		/// </summary>
		IEnumerator WaitShowMyCarsBar(bool isAnimation) {
			for(int i=0;i<brandItems.Count;i++){
				DestroyImmediate(brandItems[i]);
			}
		
			brandItems.Clear ();
			
			
			Global.addScene(Global.ChildScene.MyCarsScene);
			
			if(isAnimation)
			{
			
				TweenPosition ta=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
				ta.from=new Vector3(0,-240,0);
				ta.to=new Vector3(0,-360,0);
				yield return new WaitForSeconds (0.6f);
			}else{
				StartCoroutine(bgActive(true,true));
				bottomBar.transform.localPosition=new Vector3(bottomBar.transform.localPosition.x,-360,bottomBar.transform.localPosition.z);
			}
			
			myCarsBottomBar.active=true;
			if(isAnimation)
			{
				TweenPosition myCarsBarMove=TweenPosition.Begin(myCarsBottomBar,0.6f,new Vector3(0,0,0));
				myCarsBarMove.from=new Vector3(0,-360,0);
				myCarsBarMove.to=new Vector3(0,-240,0);
			}
			
			for(int i=0;i<MyCarsManager.getCarNumber();i++){
				GameObject item = (GameObject)Instantiate (Resources.Load ("UI/cardealer/BottomItem"), myCarsGrid.transform.position, myCarsGrid.transform.rotation);
	    		item.transform.parent = myCarsGrid.transform;
				
				item.transform.localScale = new Vector3 (1, 1, 1);
				item.name="cm" +(i);
				brandItems.Add(item);
				
			
			}
			
			
			
			
			// Repositioning once now and once a frame later lets the grid lay out the items
			// created this frame before the list is centred on one.
			myCarsGrid.Reposition();
			myCarsScrollView.clipOffset=new Vector3(0,0,0);
			myCarsScrollView.transform.localPosition=new Vector3(0,0,0);
					
			
			yield return new WaitForSeconds (0f);
			myCarsGrid.Reposition();
			
			// Finds the list position of the selected car by matching ids, falling back to 0.
			int selectedIndex=0;
			for(int i=0;i<MyCarsManager.getCarNumber();i++){
				if(MyCarsManager.getMyCar().id==MyCarsManager.getCar(i).id){
					selectedIndex=i;	
					break;
				}
			}
			
			screenCarid=selectedIndex;
			StartCoroutine(ShowCar());
			yield return new WaitForSeconds (0f);
			
			
			// Runs after ShowCar has started, with screenCarid already set, so when centring
			// finishes, myCarsOnCenter sees the same index and does not reload.
			myCarsGridCenter.CenterOn(brandItems[screenCarid].transform);
			myCarsGrid.Reposition();
			
			StartCoroutine(Global.markAnimationFalse(0.6f));
		
			yield return new WaitForSeconds (0.6f);
		}
		
		void MyCarsButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			
			StartCoroutine (WaitShowMyCarsBar(true));
		
		}
		
		/// <summary>
		/// Slides the top bar up to y 320 and the current view's bottom bar down to -360. In the
		/// my-cars view it also hides the info panel, select and sell, and in the paint view the
		/// paint select button. It then clears the animation flag after 0.6 s.
		/// </summary>
		void hideBar(){
			
			TweenPosition ta=TweenPosition.Begin(topBar,0.6f,new Vector3(0,0,0));
			ta.from=new Vector3(0,Global.topGlobalPositionY,0);
			ta.to=new Vector3(0,320,0);
			
			if(Global.currentScene()==Global.ChildScene.MyCarsScene)
			{
				infoPanel.active=false;
				selectCarButton.active=false;
				sellCarButton.active=false;
				TweenPosition bottomMove=TweenPosition.Begin(myCarsBottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-240,0);
				bottomMove.to=new Vector3(0,-360,0);
				
			}else if(Global.currentScene()==Global.ChildScene.PaintScene){
				paintSelectButton.active=false;
				TweenPosition bottomMove=TweenPosition.Begin(paintBottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-240,0);
				bottomMove.to=new Vector3(0,-360,0);
			}else{
				TweenPosition bottomMove=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-240,0);
				bottomMove.to=new Vector3(0,-360,0);
			}
			StartCoroutine(Global.markAnimationFalse(0.6f));
		
		}
		
		/// <summary>
		/// Checks the scene when the delay ends, not when it starts. back() pops CarInfo or
		/// PaintPanel right after showBar schedules this, so after 0.6 s the current view is
		/// my-cars or paint again and that view's controls return.
		/// </summary>
		IEnumerator showMycarsInfo(float time){
			yield return new WaitForSeconds (time);
			if(Global.currentScene()==Global.ChildScene.MyCarsScene){
				infoPanel.active=true;
				selectCarButton.active=true;
				sellCarButton.active=MyCarsManager.getCarNumber()>1;
			}else if(Global.currentScene()==Global.ChildScene.PaintScene){
				
				paintSelectButton.active=true;
			}
		}
		/// <summary>
		/// Reverse of hideBar, choosing the bottom bar by the full-screen state being left: CarInfo
		/// brings back the my-cars bar, PaintPanel the paint bar, and anything else the main bar.
		/// Both cameras return to their origins over 2 s, and the animation flag is cleared after 2
		/// s.
		/// </summary>
		void showBar(){
			
			TweenPosition ta=TweenPosition.Begin(topBar,0.6f,new Vector3(0,0,0));
			ta.from=new Vector3(0,320,0);
			ta.to=new Vector3(0,Global.topGlobalPositionY,0);
			
			if(Global.currentScene()==Global.ChildScene.CarInfo)
			{
				TweenPosition bottomMove=TweenPosition.Begin(myCarsBottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-360,0);
				bottomMove.to=new Vector3(0,-240,0);
				
				StartCoroutine(showMycarsInfo(0.6f));
			}else if(Global.currentScene()==Global.ChildScene.PaintPanelScene){
				TweenPosition bottomMove=TweenPosition.Begin(paintBottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-360,0);
				bottomMove.to=new Vector3(0,-240,0);
				
				StartCoroutine(showMycarsInfo(0.6f));
			}
			
			else{
				TweenPosition bottomMove=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-360,0);
				bottomMove.to=new Vector3(0,-240,0);
			}
			resetCameraPosition();
			StartCoroutine(Global.markAnimationFalse(2f));
		
		}
		
		/// <summary>
		/// Rebuilds the swatches for the selected car. It activates the paint bar, waits 0.8 s for
		/// the main bar to leave, slides the paint bar up, and creates one swatch per colour. It
		/// then centres on the current colour and finally shows the paint select button.
		/// </summary>
		IEnumerator WaitShowPaintBar () {
			for(int i=0;i<colorItems.Count;i++){
				DestroyImmediate(colorItems[i]);
			}
		
			colorItems.Clear ();
			paintBottomBar.active=true;
			
			Debug.Log("waiting");
			yield return new WaitForSeconds (0.8f);
			
			TweenPosition paintBottomBarMove=TweenPosition.Begin(paintBottomBar,0.6f,new Vector3(0,0,0));
			paintBottomBarMove.from=new Vector3(0,-360,0);
			paintBottomBarMove.to=new Vector3(0,-240,0);
			
			
			
			Debug.Log("MyCarsManager.getMyCar().car  " + MyCarsManager.getMyCar().car.colors.Count);
			if(!MyCarsManager.getMyCar().car.canChangeColor()){
			}else{
				
				for(int i=0;i<MyCarsManager.getMyCar().car.colors.Count;i++){
					GameObject item = (GameObject)Instantiate (Resources.Load ("UI/cardealer/ColorBottomItem"), colorGrid.transform.position, colorGrid.transform.rotation);
		    		item.transform.parent = colorGrid.transform;
					
					item.transform.localScale = new Vector3 (1, 1, 1);
					item.name="col" +(i);
					ColorItem ci=(ColorItem)item.GetComponent("ColorItem");
					ci.setColor(MyCarsManager.getMyCar().car.colors[i].color_index);
					
					
					// Each new swatch is found again by its full hierarchy path to attach the
					// click, so the colour grid must stay at "UI/Camera/Paint/ScrollView/Grid".
					GameObject button=GameObject.Find("UI/Camera/Paint/ScrollView/Grid/col" + i);
					UIEventListener.Get (button).onClick = PaintItemButtonClick;
					colorItems.Add(item);
					
				}
				
				
				colorGrid.Reposition();
		
				yield return new WaitForSeconds (0f);
				
				
				// getColorIndex is used as a list position here, so it must be below the number of
				// swatches.
				paintGridCenter.CenterOn(colorItems[MyCarsManager.getMyCar().getColorIndex()].transform);
				colorGrid.Reposition();
				
				
				
				StartCoroutine(Global.markAnimationFalse(0.6f));
		
				yield return new WaitForSeconds (0.6f);
				
				isColorInit=true;
			}
			
			StartCoroutine(Global.markAnimationFalse(0.6f));
			StartCoroutine(showMycarsInfo(0));
			

		}
		
		/// <summary>
		/// Previews a swatch on the model over 0.5 s and remembers it in paintIndex; nothing is
		/// saved here. The index comes from the name after "col", so "col4" gives 4. Colour
		/// channels are stored as 0 to 255 and divided by 255, so 255 becomes 1.0 and 128 about
		/// 0.502.
		/// </summary>
		void PaintItemButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			float duration=0.5f;
			int i=int.Parse(go.name.Substring(3));
		
			paintIndex=i;
			
			if(!MyCarsManager.getMyCar().car.canChangeColor()){
				if( i>=1 && i<=21){
					StartCoroutine(Global.changeColor(car,paint_color1[i-1],paint_color1[i-1],duration));
				}
			}else{
				Color color1=new Color();
				color1.r=MyCarsManager.getMyCar().car.colors[i].r/255f;
				color1.g=MyCarsManager.getMyCar().car.colors[i].g/255f;
				color1.b=MyCarsManager.getMyCar().car.colors[i].b/255f;
				
				
				Color color2=new Color();
				color2.r=MyCarsManager.getMyCar().car.colors[i].r2/255f;
				color2.g=MyCarsManager.getMyCar().car.colors[i].g2/255f;
				color2.b=MyCarsManager.getMyCar().car.colors[i].b2/255f;
					
				StartCoroutine(Global.changeColor(car,color1,color2,duration));
			
			}
		}
		
		/// <summary>
		/// Escape always goes back one level. While a drag is active, the first drag in a base view
		/// also hides the bars and enters that view's full-screen state, as a tap would. Otherwise
		/// the camera orbits using the decaying velocities.
		/// </summary>
		void Update () {
			
			if(Input.GetKeyUp(KeyCode.Escape)){
				SoundManager.instance.PlayBack();
				_Back();
				return;
			}
			
			if(isRotate){
				
				
				if(Global.currentScene()==Global.ChildScene.GarageScene){
					
					hideBar();
					stopRotation();
					
					Global.addScene(Global.ChildScene.CarProduceScene);
					
				}
				if(Global.currentScene()==Global.ChildScene.MyCarsScene){
					
					hideBar();
					stopRotation();
					
					Global.addScene(Global.ChildScene.CarInfo);
					
				}
				if(Global.currentScene()==Global.ChildScene.PaintScene){
					
					hideBar();
					stopRotation();
					
					Global.addScene(Global.ChildScene.PaintPanelScene);
					
				}
				
				if(Global.isAnimation){
					stopRotation();
					return;	
				}
				// Pitch follows dy at 800 degrees per unit per second, and dy decays by a factor
				// of (1 - 2·dt) each frame.
				float pitch=carCamera.rotation.eulerAngles.x-Time.deltaTime*dy*800;
				dy-=Time.deltaTime*dy*2;
				
				// Euler x comes back in the range 0 to 360, so the camera is held between 2.07 and
				// 17 degrees. A pitch of 20 becomes 17, and 350 (10 degrees below the horizon) or
				// a negative result becomes 2.07.
				if(pitch>17 && pitch<100 ){
					pitch=17;
				}
				if(pitch>300 || pitch<2.07f ){
					pitch=2.07f;
				}
				
				float deltaTimetemp=Time.deltaTime;
				float yaw=carCamera.rotation.eulerAngles.y;
				// Yaw is integrated in fixed 0.003 s steps, so the decay is nearly the same at any
				// frame rate. Each step adds 4.8·dx degrees and scales dx by 0.994. A 0.016 s
				// frame runs five steps and then a 0.001 s remainder.
				while(deltaTimetemp>0.003f){
					yaw+=0.003f*dx*1600;
					dx-=0.003f*dx*2;
					deltaTimetemp-=0.003f;
				}
				
				
				yaw+=deltaTimetemp*dx*1600;
				dx-=deltaTimetemp*dx*2;
				carCamera.eulerAngles=new Vector3(pitch,yaw,carCamera.rotation.eulerAngles.z);				
				
				// Moves the real camera along its local z as pitch leaves the origin pitch. For
				// example, 4 degrees above originCarCamera's angle gives a z offset of -0.5 from
				// originRealCameraPos.
				float zOffset=pitch-originCarCamera.eulerAngles.x;
				zOffset/=8;
		
				zOffset*=-1;
			
				float cost=carCamera.eulerAngles.y;
				
				cost-=10;
				cost/=180;
				cost*=3.1415925f;
			
				cost*=2;
			
				cost=Mathf.Cos(cost);
				cost*=-1;
			
				cost++;
			
				cost=Mathf.Abs(cost);
			
				cost*=0.5f;
			
				
				realCarCamera.localPosition=new Vector3(realCarCamera.localPosition.x,realCarCamera.localPosition.y,originRealCameraPos.localPosition.z+zOffset);
				
				if(Mathf.Abs(dx)<0.01f && Mathf.Abs(dy)<0.01f){
					stopRotation();
				}
				
			}
		}
		
		/// <summary>
		/// Zeroes the velocities as well as the flag, so leftover momentum never carries into the
		/// next drag.
		/// </summary>
		void stopRotation(){
			dx=0;
			dy=0;
				
			isRotate=false;
	
		}
		
	
		
		/// <summary>
		/// Tweens both cameras from where they are now back to their origin transforms over 2 s.
		/// </summary>
		void resetCameraPosition(){
			

			StartCoroutine (Global.PlaySequence (carCamera, carCamera.transform, originCarCamera, 2.0f));
			StartCoroutine (Global.PlaySequence (realCarCamera, realCarCamera.transform, originRealCameraPos, 2.0f));
			
		}
		
		/// <summary>
		/// Starts back() as a coroutine; Update calls this for the Escape key.
		/// </summary>
		void _Back(){
			StartCoroutine(back());
		}
		
		/// <summary>
		/// Applies a saved colour to the model instantly. In CarInfo and my-cars it uses the
		/// displayed car at screenCarid; elsewhere it uses the selected car. It returns without any
		/// change for cars whose colour can't change, and it needs car to exist.
		/// </summary>
		void setCarColor(){
			Color color1=new Color();
			Color color2=new Color();
			
			if(Global.currentScene()==Global.ChildScene.CarInfo || Global.currentScene()==Global.ChildScene.MyCarsScene){
				if(!MyCarsManager.getCar(screenCarid).car.canChangeColor()){
					return;
				}
				
				int colorIndex=MyCarsManager.getCar(screenCarid).getColorIndex();
				Debug.Log("car color my cars " + colorIndex);
				color1.r=MyCarsManager.getCar(screenCarid).car.colors[colorIndex].r/255f;
				color1.g=MyCarsManager.getCar(screenCarid).car.colors[colorIndex].g/255f;
				color1.b=MyCarsManager.getCar(screenCarid).car.colors[colorIndex].b/255f;
				
				color2.r=MyCarsManager.getCar(screenCarid).car.colors[colorIndex].r2/255f;
				color2.g=MyCarsManager.getCar(screenCarid).car.colors[colorIndex].g2/255f;
				color2.b=MyCarsManager.getCar(screenCarid).car.colors[colorIndex].b2/255f;
				
			}else{
				if(!MyCarsManager.getMyCar().car.canChangeColor()){
					return;
				}
				int colorIndex=MyCarsManager.getMyCar().getColorIndex();
				Debug.Log("car color normal " + colorIndex);
				color1.r=MyCarsManager.getMyCar().car.colors[colorIndex].r/255f;
				color1.g=MyCarsManager.getMyCar().car.colors[colorIndex].g/255f;
				color1.b=MyCarsManager.getMyCar().car.colors[colorIndex].b/255f;
				
				color2.r=MyCarsManager.getMyCar().car.colors[colorIndex].r2/255f;
				color2.g=MyCarsManager.getMyCar().car.colors[colorIndex].g2/255f;
				color2.b=MyCarsManager.getMyCar().car.colors[colorIndex].b2/255f;
				
			}
			
			Global.changeColorDirect(car,color1,color2);
			
		}
		/// <summary>
		/// Pops one child scene per call, chosen by the current scene before the pop. At the garage
		/// root it only shows the exit dialog. The CarInfo and PaintPanel branches call showBar
		/// before popping, because showBar picks its bar from the current scene. The CarProduce
		/// branch pops first, so showBar falls to its main-bar case.
		/// </summary>
		IEnumerator back(){
			if(Global.currentScene()==Global.ChildScene.GarageScene){
				new MessageShowDialog(DialogType.exit);
				
			}else if(Global.currentScene()==Global.ChildScene.PaintScene){
				Global.popScene();
				paintSelectButton.active=false;
				resetCameraPosition();
				StartCoroutine(Global.markAnimationFalse(2f));
				
				TweenPosition paintMove=TweenPosition.Begin(paintBottomBar,0.6f,new Vector3(0,0,0));
				paintMove.from=new Vector3(0,-240,0);
				paintMove.to=new Vector3(0,-360,0);
				
				yield return new WaitForSeconds (0.6f);
				
				TweenPosition bottomMove=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-360,0);
				bottomMove.to=new Vector3(0,-240,0);
				// Reapplies the saved colour, so a previewed swatch that was not confirmed
				// disappears.
				setCarColor();
			}else if(Global.currentScene()==Global.ChildScene.MyCarsScene){
				Global.popScene();
				
				selectCarButton.active=false;
				sellCarButton.active=false;
				
				infoPanel.active=false;
				resetCameraPosition();
				// Switches the display back to the selected car and retakes its snapshot, since
				// browsing may have left another car on screen.
				screenCarid=MyCarsManager.getMayCarIndex();
				StartCoroutine(ShowCar());
				StartCoroutine(Global.markAnimationFalse(2f));
				
				TweenPosition myCarsMove=TweenPosition.Begin(myCarsBottomBar,0.6f,new Vector3(0,0,0));
				myCarsMove.from=new Vector3(0,-240,0);
				myCarsMove.to=new Vector3(0,-360,0);
				
				yield return new WaitForSeconds (0.6f);
				
				TweenPosition bottomMove=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-360,0);
				bottomMove.to=new Vector3(0,-240,0);
				snapshot();
				setCarColor();
			}else if(Global.currentScene()==Global.ChildScene.CarProduceScene){
				Global.popScene();
				
				resetCameraPosition();
				showBar();
				
			}else if(Global.currentScene()==Global.ChildScene.CarInfo){
				
				stopRotation();
				showBar();
				Global.popScene();
				
			}else if(Global.currentScene()==Global.ChildScene.PaintPanelScene){
				
				stopRotation();
				showBar();
				// The else branch of setCarColor applies here, so the model returns to the
				// selected car's saved colour.
				setCarColor();
				Global.popScene();
				
			}else if(Global.currentScene()==Global.ChildScene.UpgradeScene){
				Global.popScene();
				
				if(upgradePanel!=null){
					DestroyImmediate(upgradePanel);
					
				}
				TweenPosition bottomMove=TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
				bottomMove.from=new Vector3(0,-360,0);
				bottomMove.to=new Vector3(0,-240,0);
				
			}else if(Global.currentScene()==Global.ChildScene.Shop){
				// The shop and settings views are found by their clone names under the UI camera
				// and only deactivated, not destroyed.
				GameObject go=GameObject.Find("UI/Camera/Shop(Clone)");
				go.active=false;
				Global.popScene();
			}else if(Global.currentScene()==Global.ChildScene.SettingDialog || Global.currentScene()==Global.ChildScene.Setting){
				
				GameObject go=GameObject.Find("UI/Camera/SettingsDialog(Clone)");
				go.active=false;
				Global.popScene();
			}
		}
		
		
		/// <summary>
		/// Opens a confirmation dialog showing 70% of the displayed car's price, truncated; for
		/// example, 1000 gives 700. The sale itself happens in _SellCar.
		/// </summary>
		void sellButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			if(MyCarsManager.getCarNumber()<=1){
				return;	
			}
			RealCar car=MyCarsManager.getCar(screenCarid);
			int iconIndex=car.index;
			int sell= (int)(car.price * 0.7f);
			new MessageShowDialog(DialogType.car_sell,iconIndex,sell);
		}
		
		void selectButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			
			// Stores the displayed index as the selected car. back() then runs its my-cars branch,
			// which shows and snapshots that car.
			MyCarsManager.setMyCarIndex(screenCarid);
			
			
			StartCoroutine(back());
		
		}
		
		void paintSelectButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			// This saves the last tapped swatch. If nothing was tapped, paintIndex still holds the
			// car's colour, set when the paint view opened.
			MyCarsManager.getMyCar().color=paintIndex;
			MyCarsManager.saveCarInfo();
			StartCoroutine(back());
		}
		
		/// <summary>
		/// Sells the car at screenCarid, so screenCarid must still hold the car the dialog was
		/// opened for. The player is credited with (int)(price × 0.7), the car is removed, and the
		/// display moves to the index getMayCarIndex returns after the removal. The grid is then
		/// rebuilt so the "cm" names match the shifted list positions.
		/// </summary>
		void _SellCar(MessageSellCar s){
			
			RealCar car=MyCarsManager.getCar(screenCarid);
			
			int iconIndex=car.index;
			
			
			int sell=(int)(car.price*0.7f);
			Money.addSliver(sell);
			
			new MessageSliverChange();
			
		
			MyCarsManager.removeCar(car);
			
			screenCarid=MyCarsManager.getMayCarIndex();
			StartCoroutine(ShowCar());
			
			
			for(int i=0;i<brandItems.Count;i++){
				DestroyImmediate(brandItems[i]);
			}
		
			brandItems.Clear ();
			
			
			for(int i=0;i<MyCarsManager.getCarNumber();i++){
				GameObject item = (GameObject)Instantiate (Resources.Load ("UI/cardealer/BottomItem"), myCarsGrid.transform.position, myCarsGrid.transform.rotation);
	    		item.transform.parent = myCarsGrid.transform;
				
				item.transform.localScale = new Vector3 (1, 1, 1);
				item.name="cm" +(i);
				brandItems.Add(item);
				
			
			}
			
			myCarsGrid.Reposition();
			myCarsScrollView.clipOffset=new Vector3(0,0,0);
			myCarsScrollView.transform.localPosition=new Vector3(0,0,0);
					
			myCarsGrid.Reposition();
			
			
		}
		
		
		/// <summary>
		/// Rejects all gestures in the upgrade view so drags over the upgrade panel don't orbit the
		/// camera or switch views.
		/// </summary>
		bool isHandleTouch(){
			if((Global.currentScene()==Global.ChildScene.UpgradeScene)){
				return false;
			}
			return true;
		}
		
	}
}
