/*
 * Adds a device-tilt roll, a movement-driven bob and a crash pull-in to the camera's local
 * transform each LateUpdate. Start subscribes to brake and crash messages through Messenger, and
 * the underscore handlers only flip the braking and crashing flags that LateUpdate reads. While
 * crashing is false the camera bobs around the local position captured in Start; once it is true
 * the bob stops and the camera eases toward fixed local points.
 */
using UnityEngine;

[System.Serializable]
public class CameraShake : MonoBehaviour {
	
	private float timePassed=0;
	private float distancePassed=0;
	private Transform myTrans;
	private float lastZ;
	private Vector3 raw_pos;
	
	public float psudo_tilt=0;
	
	public bool braking=false;
	public bool crashing=false;
	
	public float crashDamping;
	public float crashNear;
	public float crashingTime=0;
	
	public virtual void OnEnable()
	{
		Debug.Log("on camera shake");
		float gt=getTargetGravityTilt();
		if(myTrans==null) myTrans=transform;
		Quaternion rot=myTrans.localRotation;
		// The tilt value goes straight into the quaternion's z component, not into an Euler angle.
		rot.z=gt;
		myTrans.localRotation=rot;
	}
	
	// Use this for initialization
	public virtual void Start () {
		timePassed = 0;
		
		lastZ=transform.position.z;
		// Random starting phase for the bob, between 200 and 1100.
		distancePassed=100.0f+Random.Range(1.0f,10.0f)*100.0f;
		raw_pos=transform.localPosition;
		
		Messenger.instance.Listen("BrakeStart",this.gameObject);
		Messenger.instance.Listen("BrakeEnd",this.gameObject);
		Messenger.instance.Listen("GameVehicleCrash",this.gameObject);
		
		braking=false;
		
		crashing=false;
		crashingTime=0;
	}
	
	public virtual void _BrakeStart(){
		// In time trials brake messages are ignored, so braking stays false there.
		if(GameInfo.gametype==GameType.TimeTrial) return;
		braking=true;
	}
	
	public virtual void _BrakeEnd(){
		if(GameInfo.gametype==GameType.TimeTrial) return;
		braking=false;
	}
	
	public virtual void _GameVehicleCrash()
	{
		// A crash while braking is ignored, so braking also keeps the bob running.
		if(braking!=true){
			Debug.Log("Game Vehicle Crash...");
			crashing=true;
		}
	}
	
	// Update is called once per frame
	public virtual void LateUpdate () {
		timePassed+=Time.deltaTime;
		float gt=getTargetGravityTilt();
		float springInflect=3.75f;
		// Eases toward the target at 3.75 per second; at 60 fps that is about 6% of the gap per
		// frame.
		gt=Mathf.LerpAngle(myTrans.localRotation.z,gt,springInflect*Time.deltaTime);
		Quaternion rot=myTrans.localRotation;
		rot.z=gt;
		myTrans.localRotation=rot;
		
		if(crashing==false){
			//shake when moving
			float mov=(myTrans.position.z-lastZ);
			lastZ=myTrans.position.z;
			// Caps forward travel at 200 units per second of frame time, then divides by 400; at
			// 60 fps the cap is 3.33, which becomes about 0.0083 of phase.
			mov=mov>=Time.deltaTime*200?Time.deltaTime*200:mov;
			mov/=400;
			// The sine term scales each step by a factor between 0.5 and 1.5, so the bob speed
			// drifts instead of staying even.
			distancePassed+=(Mathf.Sin(distancePassed*4.3f+50.0f)*0.5f+1)*mov;
			
			// Odd powers keep the sign but flatten the middle, giving sharp peaks; the x amplitude
			// is 0.0805 and the y amplitude is 0.046.
			float xt = Mathf.Pow(Mathf.Sin(distancePassed*2.3f),7);
			float yt = Mathf.Pow(Mathf.Sin(distancePassed*2.5f*1.3f+100.0f),3);
			Vector3 pos=myTrans.localPosition;
			pos.x=raw_pos.x+xt*0.07f*1.15f;
			myTrans.localPosition=pos;
			pos=myTrans.localPosition;
			pos.y=raw_pos.y+yt*0.04f*1.15f;
			myTrans.localPosition=pos;
		}
		else{
			crashingTime+=Time.deltaTime;
			// For the first 0.3 s the camera is pulled toward z 5.54, y 3.61, and after that
			// toward z 4, y 2.9, at crashDamping per second.
			if(crashingTime<0.3f)
			{
				Vector3 pos=myTrans.localPosition;
				pos.z=Mathf.Lerp(myTrans.localPosition.z,5.54f,crashDamping*Time.deltaTime);
				myTrans.localPosition=pos;
				pos=myTrans.localPosition;
				pos.y=Mathf.Lerp(myTrans.localPosition.y,3.61f,crashDamping*Time.deltaTime);
				myTrans.localPosition=pos;
			}
			else
			{
				Vector3 pos=myTrans.localPosition;
				pos.z=Mathf.Lerp(myTrans.localPosition.z,4f,crashDamping*Time.deltaTime);
				myTrans.localPosition=pos;
				pos=myTrans.localPosition;
				pos.y=Mathf.Lerp(myTrans.localPosition.y,2.9f,crashDamping*Time.deltaTime);
				myTrans.localPosition=pos;
			}
		}
	}
	
	/// <summary>
	/// Takes minus half the sideways acceleration and sets values under 0.05 in size to 0. Values
	/// between 0.05 and 0.2 are remapped onto 0 to 0.2, so 0.125 becomes 0.1. Values of exactly
	/// 0.05, and those of 0.2 or more, pass unchanged, and the result is clamped to ±15.
	/// </summary>
	public virtual float getTargetGravityTilt(){
		float rel=Input.acceleration.x*(-0.5f);
		if(rel>=0.05f || rel <=-0.05f)
		{	if(rel>0.05f && rel<0.2f)
			{	rel-=0.05f;
				rel/=0.15f;
				rel*=0.2f;
			}
			else if(rel<-0.05f && rel>-0.2f)
			{	rel+=0.05f;
				rel/=0.15f;
				rel*=0.2f;
			}
		}
		else {
			rel=0;
		}
		if(rel<-15) {
			rel=-15;
		}
		if(rel>15) {
			rel=15;
		}
		return rel;
	}
}
