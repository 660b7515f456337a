/*
 * Runs the car paint screen: ColorItem points a colour button's two sprites at an index, and
 * ColorScene shows car model c0 under an orbiting camera. Awake pushes CARPAINT_SHOW onto Global's
 * scene stack and fills two 21-entry colour tables, then Start spawns the car. Touch handlers
 * accumulate drag velocity that Update turns into camera yaw and clamped pitch, moving the inner
 * camera along z as pitch changes. Taps, drags and back move between CARPAINT_SHOW and
 * CARPAINT_SELECT, and touches are ignored while COLORDIALOG is current.
 */
using UnityEngine;

namespace Racing{
	/*颜色按钮的状态*/
	public class ColorItem : MonoBehaviour{
		//下面滚动 的
		public UISprite bg;
		public UISprite label;
		
		void Awake(){
		}
		
		/// <summary>
		/// The index picks both sprites by name, e.g. 3 gives cl3 for the background and cln3 for
		/// the label; MarkAsChanged makes NGUI redraw them.
		/// </summary>
		public void setColor(int index){
			bg.spriteName = "cl"+index;
			bg.MarkAsChanged();
			label.spriteName = "cln"+index;
			label.MarkAsChanged();
		}
	}

	
public class ColorScene : MonoBehaviour {
		//显示部分
		public Transform carCamera;
		public Transform originCarCamera;
		private float x;
		private float y;
		private float speed = 0;
		private float speedy = 0;
		/// <summary>
		/// Drag velocity in screen heights; Update adds dx to camera yaw and subtracts dy from
		/// pitch, decaying both.
		/// </summary>
		private float dx = 0;
		private float dy = 0;
		private bool isRotate = false;
		private bool isLeft = true;
		public Transform startCameraPos;
		public Transform endCameraPos;
	   
	   	public Transform originRealCameraPos;
		public Transform realCarCamera;

		//颜色
		private UnityEngine.Color [] paint_color1 = new UnityEngine.Color[21];
		private UnityEngine.Color [] paint_color2 = new UnityEngine.Color[21];
		private bool isColorInit ;
	
		public UILabel myCarSellNumber;
	
		void Awake(){
			car = null;
		
			// Clears the shared animation flag so touch handling is not blocked on entry.
			Global.isAnimation = false;
			
			Global.addScene(Global.ChildScene.CARPAINT_SHOW);
			
			// Entries 0 to 20 are filled in pairs, one colour from each table per index.
			paint_color1[0].r=0.584314f; paint_color1[0].g=0.580392f; paint_color1[0].b=0.580392f;
			paint_color2[0].r=0.298039f; paint_color2[0].g=0.294118f; paint_color2[0].b=0.294118f;

			paint_color1[1].r=0.454902f; paint_color1[1].g=0.454902f; paint_color1[1].b=0.454902f;
			paint_color2[1].r=0.196078f; paint_color2[1].g=0.196078f; paint_color2[1].b=0.196078f;
			
			paint_color1[2].r=0.454902f; paint_color1[2].g=0.360784f; paint_color1[2].b=0.403922f;
			paint_color2[2].r=0.211765f; paint_color2[2].g=0.262745f; paint_color2[2].b=0.286275f;
			
			paint_color1[3].r=0.388235f; paint_color1[3].g=0.470588f; paint_color1[3].b=0.552941f;
			paint_color2[3].r=0.388235f; paint_color2[3].g=0.470588f; paint_color2[3].b=0.552941f;
			
			paint_color1[4].r=0.290196f; paint_color1[4].g=0.0627451f; paint_color1[4].b=0.0588235f;
			paint_color2[4].r=0.137255f; paint_color2[4].g=0.0980392f; paint_color2[4].b=0.0823529f;
			
			paint_color1[5].r=0.929412f; paint_color1[5].g=0.0352941f; paint_color1[5].b=0.0352941f;
			paint_color2[5].r=0.207843f; paint_color2[5].g=0.0588235f; paint_color2[5].b=0.0588235f; 
			
			paint_color1[6].r=0.741176f; paint_color1[6].g=0.0941176f; paint_color1[6].b=0.231373f;
			paint_color2[6].r=0.356863f; paint_color2[6].g=0.0901961f; paint_color2[6].b=0.121569f;
			
			paint_color1[7].r=0.819608f; paint_color1[7].g=0.247059f; paint_color1[7].b=0.0941176f;
			paint_color2[7].r=0.294118f; paint_color2[7].g=0.113725f; paint_color2[7].b=0.0980392f;
			
			paint_color1[8].r=0.509804f; paint_color1[8].g=0.235294f; paint_color1[8].b=0.113725f;
			paint_color2[8].r=0.215686f; paint_color2[8].g=0.0823529f; paint_color2[8].b=0.0352941f;
			
			paint_color1[9].r=0.819608f; paint_color1[9].g=0.396078f; paint_color1[9].b=0.0f;
			paint_color2[9].r=0.576471f; paint_color2[9].g=0.172549f; paint_color2[9].b=0.0745098f;
			
			paint_color1[10].r=0.901961f; paint_color1[10].g=0.509804f; paint_color1[10].b=0.0f;
			paint_color2[10].r=0.294118f; paint_color2[10].g=0.219608f; paint_color2[10].b=0.0784314f;
			
			paint_color1[11].r=0.552941f; paint_color1[11].g=0.521569f; paint_color1[11].b=0.258824f;
			paint_color2[11].r=0.352941f; paint_color2[11].g=0.317647f; paint_color2[11].b=0.133333f;
			
			paint_color1[12].r=0.321569f; paint_color1[12].g=0.415686f; paint_color1[12].b=0.0823529f;
			paint_color2[12].r=0.239216f; paint_color2[12].g=0.294118f; paint_color2[12].b=0.0823529f;

			paint_color1[13].r=0.219608f; paint_color1[13].g=0.439216f; paint_color1[13].b=0.184314f;
			paint_color2[13].r=0.117647f; paint_color2[13].g=0.294118f; paint_color2[13].b=0.0823529f;
							
			paint_color1[14].r=0.176471f; paint_color1[14].g=0.34902f; paint_color1[14].b=0.231373f;
			paint_color2[14].r=0.117647f; paint_color2[14].g=0.172549f; paint_color2[14].b=0.121569f;

			paint_color1[15].r=0.0392157f; paint_color1[15].g=0.2f; paint_color1[15].b=0.411765f;
			paint_color2[15].r=0.145098f; paint_color2[15].g=0.243137f; paint_color2[15].b=0.368627f;
			
			paint_color1[16].r=0.027451f; paint_color1[16].g=0.164706f; paint_color1[16].b=0.321569f;
			paint_color2[16].r=0.0588235f; paint_color2[16].g=0.0901961f; paint_color2[16].b=0.121569f;

			paint_color1[17].r=0.0941176f; paint_color1[17].g=0.0941176f; paint_color1[17].b=0.0941176f;
			paint_color2[17].r=0.203922f; paint_color2[17].g=0.2f; paint_color2[17].b=0.168627f;

			paint_color1[18].r=0.117647f; paint_color1[18].g=0.117647f; paint_color1[18].b=0.117647f;
			paint_color2[18].r=0.329412f; paint_color2[18].g=0.32549f; paint_color2[18].b=0.317647f;

			paint_color1[19].r=0.282353f; paint_color1[19].g=0.282353f; paint_color1[19].b=0.282353f;
			paint_color2[19].r=0.941176f; paint_color2[19].g=0.913725f; paint_color2[19].b=0.882353f;

			paint_color1[20].r=0.545098f; paint_color1[20].g=0.388235f; paint_color1[20].b=0.00784314f;
			paint_color2[20].r=0.921569f; paint_color2[20].g=0.894118f; paint_color2[20].b=0.862745f;
			

			isColorInit = false;
		}
		
		public GameObject car;
		public int screenCarid;
		void Start(){
			// Start always shows car 0, replacing any value set on the component.
			screenCarid = 0;
			initCar();
		}
		
		private void initCar(){
			if(car!=null){
				DestroyImmediate(car);
			}
			
			// Loads cars/c0 with no parent, so its local position is its world position; only the
			// height is set, keeping the prefab's x and z.
			car = (GameObject)Instantiate(Resources.Load("cars/c"+screenCarid));
			car.transform.localScale=new Vector3(1,1,1);
			car.transform.eulerAngles=new Vector3(-90,-170,0);			
			car.name="car";
			car.transform.localPosition = new Vector3(car.transform.localPosition.x,0.2638583f,car.transform.localPosition.z);
			car.AddComponent("CarWheel");
			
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

		
		private void On_SimpleTap(Gesture gesture)
		{
			if (Global.isAnimation) return;
			if (!isHandleTouch()) { return; }
   		    Debug.Log("SimpleTap "+Global.currentScene());
	   		// A tap in the show state enters select mode; a tap in select mode goes through
	   		// back(), which pops and resets the cameras.
	   		if(Global.currentScene()==Global.ChildScene.CARPAINT_SHOW){
				Global.addScene(Global.ChildScene.CARPAINT_SELECT);
			}else if(Global.currentScene()==Global.ChildScene.CARPAINT_SELECT){

				back();
			}
			
		}

		public void On_TouchStart(Gesture gesture)
		{
			if (Global.isAnimation) return;
			if (!isHandleTouch()) { return; }
			// Divided by screen height, as in the dealer screen, so both axes share one unit.
			x = gesture.position.x/Screen.height;
			y = gesture.position.y/Screen.height;
		}
		
		public void On_TouchDown(Gesture gesture)
		{
			if (!isHandleTouch()) { return; }
			float tx = gesture.position.x/Screen.height;
			float ty = gesture.position.y/Screen.height;
			// During an animation only the reference point follows the finger, so no velocity
			// builds up.
			if (Global.isAnimation) 
			{
				x = tx;
				y = ty;
				return;
			}
			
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
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				SoundManager.instance.PlayBack();
				back();
				return;				
			}
		
			
			if(isRotate){
	   		    // A drag in the show state only enters select mode and clears the velocity; the
	   		    // GOTACAR state is likewise moved on to CARMODEL.
	   		    if(Global.currentScene()==Global.ChildScene.CARPAINT_SHOW){
					
					stopRotation();
					Global.addScene(Global.ChildScene.CARPAINT_SELECT);
				}
				if(Global.currentScene()==Global.ChildScene.GOTACAR){
					stopRotation();
					Global.addScene(Global.ChildScene.CARMODEL);
				}
				
				if( Global.isAnimation )
				{					
					stopRotation();
					return;
				}
		
				//camera rotation
				var pitch = carCamera.rotation.eulerAngles.x - Time.deltaTime*dy*800;
				dy=dy-Time.deltaTime*dy*2;
				float maxPitch = 17; 
				float minPitch = 2.07f;
				if(pitch>maxPitch && pitch<100){
					pitch=maxPitch;
				}
				if(pitch>300 || pitch <minPitch){
					pitch = minPitch;
				}
				
				float dTime = Time.deltaTime;
				// This screen orbits the camera instead of turning a booth, so dx is added to yaw;
				// the same 0.003 s steps each turn 4.8 times dx degrees.
				float yaw = carCamera.rotation.eulerAngles.y;
				while(dTime>0.003f){
					yaw = yaw + (0.003f)*dx*1600;
					dx=dx-(0.003f)*dx*2;
					dTime-=0.003f;
				}
				
				yaw = yaw + dTime*dx*1600;
				dx=dx-dTime*dx*2;
				//camera curve 
				carCamera.eulerAngles = 
					new Vector3(pitch,yaw,carCamera.rotation.eulerAngles.z);
				
				// Pitch above the origin moves the inner camera toward negative z by an eighth of
				// the difference: with an origin pitch of 9 and pitch 17 the offset is -1.
				float offsetY = (pitch-originCarCamera.eulerAngles.x)/8;
				offsetY*=-1;
				
				//realCarCamera center rotation
				//type
				float fromXType = carCamera.eulerAngles.y;
				fromXType-=10;
				fromXType/=180;
				
				fromXType*=3.1415925f;
				fromXType*=2;
				fromXType = Mathf.Cos(fromXType);
				fromXType*=-1;
				fromXType+=1;
				fromXType = Mathf.Abs(fromXType)*0.5f;
				
				// Only z changes; x and y keep their current values.
				realCarCamera.localPosition = 
					new Vector3(realCarCamera.localPosition.x ,realCarCamera.localPosition.y ,
					                                                 originRealCameraPos.localPosition.z+offsetY);
				
				// Below 0.01 on both axes the motion stops, and the next drag starts from zero.
				if(Mathf.Abs(dx) < 0.01f && Mathf.Abs(dy) < 0.01f){
					stopRotation();
				}
			}
			 
			
		}
		
		private void stopRotation(){
			dx = 0;
			dy = 0;
			isRotate = false;
		}

		private void resetCameraPosition(){

			// Glides both cameras back to their origin transforms.
			StartCoroutine(Global.PlaySequence(carCamera,carCamera.transform,originCarCamera,2));
			StartCoroutine(Global.PlaySequence(realCarCamera,realCarCamera.transform,originRealCameraPos,2));
		}
		
		/**
		 * 返回上一级
		 */	
		private void back(){
		
			// In the show state back only shows a dialog; in the select state it pops to the show
			// state and glides the cameras home.
			if(Global.currentScene() == Global.ChildScene.CARPAINT_SHOW){		
				
				new MessageShowDialog(DialogType.DIALOGTYPE_BACKBUYANDCOLOR);	
			}else if(Global.currentScene() == Global.ChildScene.CARPAINT_SELECT){
				Global.popScene();
				resetCameraPosition();
			}
		}
		
		private bool isHandleTouch(){
			// While the colour dialog is current, every touch handler returns at once.
			if(Global.currentScene() == Global.ChildScene.COLORDIALOG)
			{
				return false;
			}
			return true;
		}
	}
}
