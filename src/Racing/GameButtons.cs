/*
 * Handles input on the in-race screen. The throttle sends MessageThrottleDown or MessageThrottleUp
 * on press and release, and the camera button swaps between two camera objects and stores the
 * choice in PlayerPrefs. Nitro fires at most once, and dragging the shift lever sends one up or
 * down shift per gesture. Any EasyTouch touch brakes while DaySceneScript's state is "Racing".
 * Update maps Escape to back, which walks the Global child-scene stack, and rewrites the position
 * label only when the position or the total changes.
 */
using UnityEngine;
using System.Collections;

namespace Racing
{
	public class GameButtons : MonoBehaviour 
	{			
		public GameObject throttle;
		public GameObject cameraButton;
		public GameObject puaseButton;
		public GameObject nirtoButton;
		
		public UICamera uiCamera;
		public GameObject dialog;
		
		public GameObject followCamera;
		public GameObject firstCamera;
		public CameraType cameratype;
				
		private GameObject player;
		
		public GameObject brakeItem;
		public GameObject shiftButton;
		public GameObject shift;
		
		public DaySceneScript daysceneScript;
		
		/// <summary>
		/// Set to true in Awake and to false on the first nitro press; nothing in this class sets
		/// it back, so nitro fires once per instance.
		/// </summary>
		private bool nitroAvailable;
		
		/// <summary>
		/// Latches after one shift message so that a single drag cannot send repeated shifts;
		/// shiftPressed clears it on both press and release.
		/// </summary>
		private bool isSendMessage;
		private float defaultShiftY;
		
		private bool isBrake;
		
		public UILabel posLabel;
		/// <summary>
		/// Starting at -1 makes the first Update write the label.
		/// </summary>
		private int oldpos=-1;
		private int oldtotal=-1;

		private void Awake () 
		{
			UIEventListener.Get(throttle).onPress = throttlePressed;
		
			UIEventListener.Get(cameraButton).onClick = cameraChangeClicked;
			UIEventListener.Get(puaseButton).onClick = pauseButtonClicked;
			UIEventListener.Get(nirtoButton).onClick = nitroButtonClicked;
			
			UIEventListener.Get(shift).onDrag = shiftDrag;
			UIEventListener.Get(shift).onPress = shiftPressed;
			
			cameratype = CameraType.Follow;
			
			Messenger.instance.Listen("Back",gameObject);
			
			Global.addScene(Global.ChildScene.Game);
			
			nitroAvailable = true;
			
			brakeItem.active=false;
			isBrake = false;
		}
		
		// Use this for initialization
		private void Start () 
		{

			
			EasyTouch.instance.nGUICameras.Add(uiCamera.camera);
			player = GameObject.Find("playerCar");
			
			isSendMessage = false;
			
			// Records the lever's rest height so that a release can snap it back.
			defaultShiftY = shift.transform.localPosition.y;
		}
		
		private void OnEnable () 
		{
			EasyTouch.On_SimpleTap += On_SimpleTap;
			EasyTouch.On_TouchStart += On_TouchStart;
			EasyTouch.On_TouchDown +=  On_TouchDown;
			EasyTouch.On_TouchUp += On_TouchUp;
		}
		
		private void OnDisable () 
		{
			// OnDisable and OnDestroy both remove the static EasyTouch handlers so they stop
			// reaching this object; removing a handler that is not attached has no effect in C#.
			UnsubscribeEvent();
		}
		
		private void OnDestroy()
		{
			UnsubscribeEvent();
		}
		
		private void UnsubscribeEvent()
		{
			EasyTouch.On_SimpleTap -= On_SimpleTap;
			EasyTouch.On_TouchStart -= On_TouchStart;
			EasyTouch.On_TouchDown -=  On_TouchDown;
			EasyTouch.On_TouchUp -= On_TouchUp;
		}
		
		
		// 	use for camera button clicked
		private void cameraChangeClicked (GameObject go)
		{
			// Stores 0 when switching to the first-person camera and 1 when switching to the
			// follow camera.
			if (cameratype == CameraType.Follow) {
				cameratype = CameraType.First;
				followCamera.active = false;
				firstCamera.active = true;				
				PlayerPrefs.SetInt("cameratype",0);
				PlayerPrefs.Save();
			} else if (cameratype == CameraType.First) {
				cameratype = CameraType.Follow;
				followCamera.active = true;
				firstCamera.active = false;
				PlayerPrefs.SetInt("cameratype",1);
				PlayerPrefs.Save();
			}
		}
		
		private void pauseButtonClicked (GameObject go)
		{
			dialog.active = true;
			Global.addScene (Global.ChildScene.GameMenu);
		}
		
		private void throttlePressed (GameObject go, bool isPress)
		{
			if (isPress) {
				new MessageThrottleDown ();
			} else {
				new MessageThrottleUp ();
			}
		}
		
		private void nitroButtonClicked (GameObject go)
		{
			Debug.Log("nirtoButtonClicked .................................");
			
			if(nitroAvailable)
			{
				Debug.Log("nirtoButtonClicked pressed true.................................");
				
				nitroAvailable = false;
				new MessageButtonClick("Nitro");
			}
		}
		
		/*----------------------------------------------------------------*/
		private void On_SimpleTap(Gesture gesture)
		{   

		}
		
		private IEnumerator showBrakeItem(Gesture gesture){
			
			yield return new WaitForSeconds(0f);
			
			Debug.Log("...................touch start position " + Screen.width + " " + Screen.height);
			Debug.Log("...................touch start position " + gesture.position.x + " " + gesture.position.y);
					
			// Maps the screen position into local space from -800..0 horizontally and -480..0
			// vertically; for example, a touch at the centre of a 1600x960 screen gives (-400,
			// -240).
			brakeItem.transform.localPosition = new Vector3(-800 + gesture.position.x/Screen.width*800,
					-480 + gesture.position.y/Screen.height*480,0f);
			
			yield return new WaitForSeconds(0f);
			brakeItem.active = true;
		}
		
		private IEnumerator hideBrakeItem(){
			
			yield return new WaitForSeconds(0f);
			brakeItem.active = false;
		}
		
		public void On_TouchStart(Gesture gesture)
		{
			// In the ML game type, touches never brake.
			if(GameInfo.gametype == GameType.ML)return;
			
			if(daysceneScript.state=="Racing")
			{
				SoundManager.instance.PlayerShache();
				StartCoroutine(showBrakeItem(gesture));
				new MessageBrakeStart();
				isBrake = true;
			}
		}
		
		public void On_TouchDown(Gesture gesture)
		{}
		
		public void On_TouchUp(Gesture gesture)
		{
			if(GameInfo.gametype == GameType.ML)return;
			// isBrake pairs each end with a start, so a touch that began outside the Racing state
			// sends no MessageBrakeEnd.
			if(isBrake)
			{
				SoundManager.instance.StopShache();
				StartCoroutine(hideBrakeItem());
				new MessageBrakeEnd();
				isBrake = false;
			}
		}
		
		public void shiftDrag(GameObject go, Vector2 delta)
		{
			Vector3 pos = go.transform.localPosition;
			pos.y += delta.y;
			
			// Keeps the lever between 35 and 122. Below 45 it downshifts, and above 100 it
			// upshifts; for example, a drag from 80 up by 30 reaches 110 and sends UpShift once.
			if(pos.y>122)
				pos.y = 122;
			
			if(pos.y<35)
				pos.y = 35;
			
			if(!isSendMessage)
			{
				if(pos.y<45)
				{
					isSendMessage = true;
					new MessageButtonClick("DownShift");
				}
				
				if(pos.y>100)
				{
					isSendMessage = true;
					new MessageButtonClick("UpShift");
				}
			}
			
			go.transform.localPosition = pos;
		}
		
		private void shiftPressed (GameObject go, bool isPress)
		{
			// On release, the lever snaps back to its rest height.
			if(!isPress){
				Vector3 pos = go.transform.localPosition;
				pos.y = defaultShiftY;
				go.transform.localPosition = pos;
			}
			
			isSendMessage = false;
		}
		
		private void Update() {
			
			 if (Input.GetKeyUp (KeyCode.Escape)) {
				 SoundManager.instance.PlayBack();
	            back ();
	            return;
	        }
			
			if(daysceneScript.pos!=oldpos || daysceneScript.total!=oldtotal){
				posLabel.text = "" + daysceneScript.pos + "/" + daysceneScript.total + " Pos" ;
				oldpos = daysceneScript.pos;
				oldtotal = daysceneScript.total ;
			}
		}
		
		private void back () {
	        // Acts on the top of the Global child-scene stack. Game opens the menu and pushes
	        // GameMenu. GameMenu closes it and pops. Finish loads the Menu scene after 0.7 s.
	        // Shop, Settings and Upgrades find their clone under UI/Camera, hide it and pop.
	        if (Global.currentScene () == Global.ChildScene.Game) {
	            dialog.active = true;
	            Global.addScene (Global.ChildScene.GameMenu);
			} else if (Global.currentScene () == Global.ChildScene.GameMenu) {
	            dialog.active = false;
	            Global.popScene ();
			} else if (Global.currentScene () == Global.ChildScene.Finish) {
	            StartCoroutine (Global.WaitScene (0.7f, Global.Scene.Menu));
			} else if (Global.currentScene () == Global.ChildScene.Shop) {
	            GameObject go = GameObject.Find ("UI/Camera/Shop(Clone)");
	            go.active = false;
	            Global.popScene ();
			} else if (Global.currentScene () == Global.ChildScene.Settings || Global.currentScene () == Global.ChildScene.Upgrades) {
	            GameObject go = GameObject.Find ("UI/Camera/SettingsDialog(Clone)");
	            go.active = false;
	            Global.popScene ();
	        } 
	    }
		
		
		
		private void _Back () {
	        back ();
	    }
		
	}//end class
}// end namespace
