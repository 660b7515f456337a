/*
 * Runs the car dealer screen. A level choice fills a scrolling bottom grid with that level's cars,
 * and centering an item shows its model on a turntable with brand art and an info panel. Level
 * buttons feed setLevel, and when the rebuilt grid finishes centering, bottomBarResponse picks
 * nowCar and starts ShowCar. Taps and drags move between the CARDEALER_SHOW and CARDEALER_SELECT
 * entries of Global's scene stack, hiding or restoring the bars, and drags spin the booth in
 * Update. Buying compares the car's prices with Money before choosing a dialog, and _BuyCar spends
 * cash before gold and then loads the main scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*显示汽车信息汽车*/
namespace Racing
{

	public class CarDealer : MonoBehaviour {

		public UICamera uiCamera;
		//下面滚动 的
		public UIGrid Grid;
		public UICenterOnChild GridCenter;
		public UIPanel scrollView;
		public UIPanel bgPanel;
		public GameObject bottomBar;
		//买按钮栏
		public GameObject levelBar;
		public GameObject buyButtons;
		public UITexture bigBrand;
		//参数控制
		public InfoCallback infoPanel;
		//动画
		private bool isAnimation = false;
		/// <summary>
		/// Level whose cars fill the bottom grid; starts at 1 in Awake and is replaced by the
		/// clicked level button.
		/// </summary>
		private int level;
		private GameObject car;
		private bool isInShowCarAnimation=false;
		
		/// <summary>
		/// Grid items built by setLevel, in the same order as Global.brandcars, so an item's name
		/// suffix indexes that list.
		/// </summary>
		public List<GameObject> brandItems;
	    /// <summary>
	    /// Index of the car currently shown and offered for purchase, set from the centered grid
	    /// item.
	    /// </summary>
	    public int nowCar = 0;
		
		//显示部分
		private GameObject topBar;
		/// <summary>
		/// Last touch position, measured in screen heights on both axes, used as the reference for
		/// the next drag delta.
		/// </summary>
		private float x;
		private float y;
		private float speed = 0;
		private float speedy = 0;
		/// <summary>
		/// Accumulated drag velocity; Update turns dx into booth yaw and lets it decay until both
		/// dx and dy fall below 0.01.
		/// </summary>
		private float dx = 0;
		private float dy = 0;
		private bool isRotate = false;
		private bool isLeft = true;
		public Transform carCamera;
		public Transform originCarCamera;
		public Transform startCameraPos;
		public Transform endCameraPos;
		public Transform originRealCameraPos;
		public Transform realCarCamera;
		private float scrollViewX;
		
		public GameObject booth;
		public Transform originBoothPos;
		
		
		/// <summary>
		/// False only until the first car change message is sent, so MessageChangeCar can tell the
		/// first selection apart.
		/// </summary>
		private bool isNotFirst = false;

		public GameObject l1;
		public GameObject l2;
		public GameObject l3;
		public GameObject l4;
		public GameObject l5;
		public GameObject l6;
		public GameObject l7;
		
		void Awake()
		{
			car = null;
			
			
			// Pushes the show state so tap, drag and back handling start from CARDEALER_SHOW.
			Global.addScene(Global.ChildScene.CARDEALER_SHOW);
			
			Messenger.instance.Listen("Back",gameObject);
			
			isAnimation = false;
			bigBrand.active=false;
			
			// Every level button shares one handler, which reads the level from the clicked
			// object's name.
			UIEventListener.Get (l1).onClick=LevelButtonValueChange;
			UIEventListener.Get (l2).onClick=LevelButtonValueChange;
			UIEventListener.Get (l3).onClick=LevelButtonValueChange;
			UIEventListener.Get (l4).onClick=LevelButtonValueChange;
			UIEventListener.Get (l5).onClick=LevelButtonValueChange;
			UIEventListener.Get (l6).onClick=LevelButtonValueChange;
			UIEventListener.Get (l7).onClick=LevelButtonValueChange;
			
			scrollViewX = scrollView.transform.localPosition.x;
			level = 1;
			UIEventListener.Get(buyButtons).onClick = BuyButtonClick;
			
			Messenger.instance.Listen ("BuyCar",gameObject);
			topBar = GameObject.Find("UI/Camera/Top");
			
		    // Each time the grid finishes centering on a child, the centered item becomes the
		    // shown car.
		    GridCenter.onFinished += bottomBarResponse;
			
			// Builds the first grid for level 1; its centering then leads to the first
			// bottomBarResponse.
			StartCoroutine(setLevel());
			
			
			
			GameObject snapshotCameraObject = GameObject.Find("snapShotcamera");
			Camera realCamera = (Camera)snapshotCameraObject.gameObject.GetComponent("Camera");
			realCamera.enabled = false;

		}
		
		void OnEnable()
		{
			//公告到事件
			EasyTouch.On_SimpleTap += On_SimpleTap;
			EasyTouch.On_TouchStart += On_TouchStart;
			EasyTouch.On_TouchDown += On_TouchDown;
			EasyTouch.On_TouchUp += On_TouchUp;
		}
		
		void OnDisable()
		{
			UnsubscribeEvent();
		}

		void OnDestroy()
		{
			UnsubscribeEvent();
		}
		
		void UnsubscribeEvent()
		{			
			EasyTouch.On_SimpleTap -= On_SimpleTap;
			EasyTouch.On_TouchStart -= On_TouchStart;
			EasyTouch.On_TouchDown -= On_TouchDown;
			EasyTouch.On_TouchUp -= On_TouchUp;
		}
		
		private void initCar(){
			// Removes the previous model first, so only one object named car sits on the booth.
			if(car!=null){
				DestroyImmediate(car);
			}
		
			// Loads the prefab named c plus the car index from the cars resource folder, e.g.
			// index 5 loads cars/c5.
			car = (GameObject)Instantiate(Resources.Load("cars/c"+nowCar));
			// Parenting to the booth lets the booth rotation in Update turn the car.
			car.transform.parent=booth.transform;
			car.transform.position=new Vector3(0,-0.1f,0);
			car.transform.localScale=new Vector3(1,1,1);
			car.transform.eulerAngles=new Vector3(-90,-160,0);			
			car.name="car";
			
			car.AddComponent("CarWheel");
			
		}
		
		IEnumerator bgActive(bool isInner,bool isActive){
			// A zero-second wait defers the panel change to a later frame than the caller's.
			yield return new WaitForSeconds(0.0f);
			// Inner mode puts the background behind at depth -2 together with the big brand; outer
			// mode hides the brand and raises the background to depth 100.
			if(isInner){
				if(isActive){
					bgPanel.active = true;
					bigBrand.active=true;
					bgPanel.depth = -2;
				}else{
					bgPanel.active = false;
				}
			}else{
				bigBrand.active=false;
				if(isActive){
					bgPanel.active = true;
					bgPanel.depth = 100;
				}else{
					bgPanel.active = false;
				}
			}
			
		}
		
		
		void Start(){

			EasyTouch.instance.nGUICameras.Add(uiCamera.camera);
			
			// With no owned cars a dialog is shown on entry.
			if(MyCarsManager.getCarNumber() == 0){
				 new MessageShowDialog(DialogType.DIALOGTYPE_NOCAR);			   
				return; 
			}
		}
		
		IEnumerator ShowCar(){
			// Clears any spin left from the previous car before the new one appears.
			stopRotation();
			StartCoroutine(Global.markAnimationFalse(0.9f));
			isInShowCarAnimation = true;
			
			// Hides the widgets and covers the swap with the background and big brand texture for
			// half a second.
			StartCoroutine(bgActive(true,true));
			buyButtons.active = false;
			levelBar.active = false;
			infoPanel.active = false;
			
			
			bigBrand.active=true;
			bigBrand.mainTexture = (Texture)Resources.Load("brand/"+DRCarManager.getCar(nowCar).brand);
			bigBrand.pivot=UIWidget.Pivot.Center;
			bigBrand.MakePixelPerfect();
			initCar();
			// After the cover, the background is hidden, cameras and booth glide back to their
			// origins and the panels return with the new car's data.
			yield return new WaitForSeconds(0.5f);
			StartCoroutine(bgActive(true,false));
			resetCameraPosition();
			
			buyButtons.active = true;
			levelBar.active = true;
			
			infoPanel.active = true;
			infoPanel.reset(new RealCar(nowCar));
			new MessageShowCar(nowCar);
		}
		
		/*下面的bar响应*/
		void bottomBarResponse(){
			
			Debug.Log ("on bottomBarResponse ................................");
			
			// Finds the centered item; a name cd3 gives 3, and Global.brandcars[3] is the car
			// index.
			for(int i=0;i<brandItems.Count;i++){
				if(brandItems[i]==GridCenter.centeredObject){
					nowCar = Global.brandcars[int.Parse(brandItems[i].name.Substring(2))];
					break;
				}
			}
			
			new MessageChangeCar(new RealCar(nowCar),isNotFirst);
			isNotFirst = true;
			StartCoroutine(ShowCar());
		}
		
		private void BuyButtonClick(GameObject go){
			SoundManager.instance.PlayClick();
			DRCar tCar = DRCarManager.getCar(nowCar);
			
			// Both prices must be covered: a car costing 5000 cash with 4000 silver opens the shop
			// dialog even if the gold price is affordable.
			if(tCar.cash <= Money.getSliver() && tCar.gold <= Money.getCoins()){
				new MessageShowDialog(DialogType.DIALOGTYPE_BUY,tCar.index);
			}
			else
			{
				new MessageShowDialog(DialogType.DIALOGTYPE_SHOP,tCar.index);
			}
		}
		

		
		private void hideBar(){

			// Hides the widgets at once, then slides the top bar to y 320 and the bottom bar to y
			// -120 over 0.6 s.
			levelBar.active = false;
			buyButtons.active = false;
			infoPanel.active = false;
			
			TweenPosition tp = TweenPosition.Begin(topBar,0.6f,new Vector3(0,0,0));
			tp.from = new Vector3(0,Global.topGlobalPositionY,0);
			tp.to = new Vector3(0,320,0);

			TweenPosition tp2 = TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
			tp2.from = new Vector3(0,0,0);
			tp2.to = new Vector3(0,-120,0);
			
			// Scheduled with the same 0.6 s as the tweens.
			StartCoroutine(Global.markAnimationFalse(0.6f));
		}
		
		/// <summary>
		/// Brings the widgets back 0.4 s into showBar's 0.6 s slide.
		/// </summary>
		IEnumerator showBarFinishAnimation(){
			yield return new WaitForSeconds(0.4f);
			levelBar.active = true;
			buyButtons.active = true;
			infoPanel.active = true;
		}
		
		private void showBar(){

			// Mirror of hideBar: the bars slide back to their resting positions while the cameras
			// and booth are reset.
			TweenPosition tp = TweenPosition.Begin(topBar,0.6f,new Vector3(0,0,0));
			tp.from = new Vector3(0,320,0);
			tp.to = new Vector3(0,Global.topGlobalPositionY,0);
			
			TweenPosition tp2 = TweenPosition.Begin(bottomBar,0.6f,new Vector3(0,0,0));
			tp2.from = new Vector3(0,-120,0);
			tp2.to = new Vector3(0,0,0);
			resetCameraPosition();
			
			StartCoroutine(showBarFinishAnimation());
			StartCoroutine(Global.markAnimationFalse(0.6f));
		}
		
		/// <summary>
		/// 这是选择 等级和切换时候做的 响应
		/// </summary>
		private void LevelButtonValueChange(GameObject go){
			SoundManager.instance.PlayClick();
			// Everything after the first character of the clicked object's name is parsed as the
			// level, so a name l4 gives level 4.
			level = int.Parse(go.name.Substring(1));
			StartCoroutine(setLevel());
		}
		
		IEnumerator setLevel(){
			//删除已经使用的
			for(int i=0;i<brandItems.Count;i++){
				DestroyImmediate(brandItems[i]);
			}
			
			brandItems.Clear();//清掉componets列
			
			
			// Global.brandcars is shared with bottomBarResponse, which maps a grid position back
			// to a car index through it.
			Global.brandcars = Global.getLevelCar (level);
			for(int i=0;i<Global.brandcars.Count;i++){
				int carIndex = Global.brandcars[i];
				DRCar tcar = DRCarManager.getCar(carIndex);
				GameObject item = (GameObject)Instantiate(Resources.Load("UI/cardealer/BottomItem"), Grid.transform.position, Grid.transform.rotation);
				item.transform.parent = Grid.transform;
				item.transform.localScale = new Vector3(1f,1f,1f);
				// The name encodes the grid position that bottomBarResponse parses back.
				item.name = "cd"+i;
				
				brandItems.Add(item);
			}
			
		
			// Returns the scroll panel to its start so the new list does not open scrolled.
			scrollView.clipOffset=new Vector3(0,0,0);
			scrollView.transform.localPosition = new Vector3(0,0,0);
			// A frame is waited so new items exist before centering; brandItems[0] needs the level
			// to hold at least one car.
			yield return new WaitForSeconds(0f);
	
			GridCenter.CenterOn(brandItems[0].transform);
			Grid.Reposition();
			yield return new WaitForSeconds(0f);
		}

		
		
		private void On_SimpleTap(Gesture gesture)
		{
			
			if (Global.isAnimation) return;
			if (!isHandleTouch()) { return; }
			Debug.Log("SimpleTap1 "+Global.currentScene());
	   		if(Global.currentScene()==Global.ChildScene.CARDEALER_SHOW){
				hideBar();
				Global.addScene(Global.ChildScene.CARDEALER_SELECT);
			}else if(Global.currentScene()==Global.ChildScene.CARDEALER_SELECT){
				stopRotation();
				showBar();
				Global.popScene();
			}
			
		}

		public void On_TouchStart(Gesture gesture)
		{
			if (Global.isAnimation) return;
			if (!isHandleTouch()) { return; }
			// Both coordinates are divided by screen height, so drag distances use the same unit
			// horizontally and vertically.
			x = gesture.position.x/Screen.height;
			y = gesture.position.y/Screen.height;
		}
		
		public void On_TouchDown(Gesture gesture)
		{
			if (!isHandleTouch()) { return; }
			float tx = gesture.position.x/Screen.height;
			float ty = gesture.position.y/Screen.height;
			// During an animation only the reference point follows the finger, so no drag builds
			// up and the view does not jump when the animation ends.
			if (Global.isAnimation) 
			{
				x = tx;
				y = ty;
				return;
			}
			
			// Adds the movement since the last event to the velocity already built up, so repeated
			// quick drags spin faster.
			dx = dx + tx - x;
			dy = dy + ty - y;			
			x = tx;
			y = ty;
			
			isRotate = true;
		}		
					
		public void On_TouchUp(Gesture gesture)
		{
			if (!isHandleTouch()) { return; }
			
			isRotate = false;
		}
				
		void Update () 
		{
			// Escape runs the same back() that _Back calls, after the back sound.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				SoundManager.instance.PlayBack();
				back();
				return;				
			}
			
			
			// The first drag frame in the show state only hides the bars and enters select mode;
			// stopRotation clears the velocity, so spinning starts with later drags.
			if(isRotate){
	   		    if(Global.currentScene()==Global.ChildScene.CARDEALER_SHOW){
					hideBar();
					stopRotation();
					Global.addScene(Global.ChildScene.CARDEALER_SELECT);
				}
				
				if( Global.isAnimation )
				{					
					stopRotation();
					return;
				}
		
				var pitch = carCamera.rotation.eulerAngles.x - Time.deltaTime*dy*800;
				dy=dy-Time.deltaTime*dy*2;
				float maxPitch = 17; 
				float minPitch = 0.1f;
				if(pitch>maxPitch && pitch<100){
					pitch=maxPitch;
				}
				if(pitch>300 || pitch <minPitch){
					pitch = minPitch;
				}
				
				float dTime = Time.deltaTime;
				float yaw = booth.transform.rotation.eulerAngles.y;
				
				
				// Yaw is integrated in 0.003 s steps: each step turns the booth by 4.8 times dx
				// degrees and shrinks dx by 0.6 percent, e.g. dx 0.1 turns 0.48 degrees; a 0.016 s
				// frame runs about five steps plus the remainder below.
				while(dTime>0.003f){
					yaw = yaw - (0.003f)*dx*1600;
					dx=dx-(0.003f)*dx*2;
					dTime-=0.003f;
				}
				
				yaw = yaw - dTime*dx*1600;
				dx=dx-dTime*dx*2;
				booth.transform.eulerAngles = new Vector3(booth.transform.rotation.eulerAngles.x,yaw,booth.transform.rotation.eulerAngles.z);
				

				
				// Below 0.01 on both axes the spin stops, and the next drag starts from zero.
				if(Mathf.Abs(dx) < 0.01f && Mathf.Abs(dy) < 0.01f){
					stopRotation();
				}
			}
			 
			
		}

		private void resetCameraPosition(){

			// Glides the camera, the inner camera and the booth back to their origin transforms.
			StartCoroutine(Global.PlaySequence(carCamera,carCamera.transform,originCarCamera,2));
			StartCoroutine(Global.PlaySequence(realCarCamera,realCarCamera.transform,originRealCameraPos,2));
			StartCoroutine(Global.PlaySequence(booth.transform,booth.transform,originBoothPos,2));
		}
		
		/*设定转轮的速度*/
		private void stopRotation(){
			// With velocity and flag cleared, Update does no turning until a new drag.
			dx = 0;
			dy = 0;
			isRotate = false;
		}
		
		/**
		 * 返回上一级
		 */	
		private void back(){
		
			// In the show state back leaves for the main scene, but with no owned cars a dialog is
			// shown instead.
			if(Global.currentScene() == Global.ChildScene.CARDEALER_SHOW){
	
				
				if(MyCarsManager.getCarNumber() == 0){
					new MessageShowDialog(DialogType.DIALOGTYPE_BACKBUYANDCOLOR);		
					return; 
				}
				// The outer background is raised and faded in from alpha 0 over 0.6 s while the
				// bars slide away, and the main scene loads after the same 0.6 s.
				StartCoroutine(bgActive(false,true));
				
				TweenAlpha tp = TweenAlpha.Begin(bgPanel.gameObject,0.6f,1.0f);
				tp.from = 0.0f;
				
				hideBar();
				StartCoroutine(Global.WaitScene(0.6f,Global.Scene.MAIN));				
			}
			else if(Global.currentScene() == Global.ChildScene.CARDEALER_SELECT){
				// From select mode back restores the bars and pops to the show state.
				stopRotation();
				showBar();
				Global.popScene();
			}	
			else if(Global.currentScene() == Global.ChildScene.SHOP)
			{
				// Shop and dialog states deactivate their cloned object under UI/Camera and pop
				// their stack entry.
				GameObject shop = GameObject.Find("UI/Camera/Shop(Clone)");
				shop.active = false;
				Global.popScene();
			}else if(Global.currentScene() == Global.ChildScene.DIALOG || Global.currentScene() == Global.ChildScene.SHOPDIALOG){
				GameObject go = GameObject.Find("UI/Camera/SettingsDialog(Clone)");
				go.active = false;
				Global.popScene();
			}
		}
		
		private void _Back(){
			back();
		}
		
		/// <summary>
		/// 如果选中了要买的 响应购买事件
		/// </summary>
		private void _BuyCar(MessageBuyCar s){
			DRCar CarTobuy = DRCarManager.getCar(nowCar);//要买的车子
			
			// The cash price takes priority; a car with both prices has only its cash deducted,
			// and a car with neither changes nothing.
			if(CarTobuy.cash > 0)//如果现金有
			{
				Money.addSliver(-1*CarTobuy.cash);
				new MessageSliverChange();
				
				MyCarsManager.addCar (nowCar);
				// The new car is the last one added, so count minus one selects it as the player's
				// car.
				MyCarsManager.setMyCarIndex(MyCarsManager.getCarNumber()-1);
				StartCoroutine(Global.WaitScene(0.1f,Global.Scene.MAIN));	
			}
			else if(CarTobuy.gold > 0){
				
				Money.addCoins(-1*CarTobuy.gold);
				new MessageCoinsChange();

				MyCarsManager.addCar (nowCar);
				MyCarsManager.setMyCarIndex(MyCarsManager.getCarNumber()-1);
				StartCoroutine(Global.WaitScene(0.1f,Global.Scene.MAIN));
			}	
		}
		
		private bool isHandleTouch(){
			// Always true, so every touch handler on this screen passes this check.
			return true;
		}
	}
}
