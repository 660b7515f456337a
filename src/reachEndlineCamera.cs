/*
 * Plays the end-line shot once StartPlaying is called, with time slowed to 0.4. Each Update holds
 * the camera at firstCam1 and turns it between the tagged camera poses according to where the
 * target's z lies between the tagged markers. The shot ends when paningOutLimit runs out or the
 * target passes first4. Either way the time scale is restored, the object is deactivated and a
 * MessageGameSceneEnd is created.
 */
using UnityEngine;

[System.Serializable]
public class reachEndlineCamera : MonoBehaviour {
	
	public bool playing;
	public float paningOutLimit=0f;
	
	public Transform target;
	
	public Transform first1;
	public Transform first2;
	public Transform first3;
	public Transform first4;
	
	public Transform firstCam1;
	public Transform firstCam2;
	public Transform firstCam3;
	
	public reachEndlineCamera(){
		
	}
	
	public virtual void Update () {
		if(playing==true){
			float tmpTime=0;
			
			Time.timeScale=0.4f;
			Time.fixedDeltaTime=0.008f;
			// deltaTime is already scaled, so multiplying by timeScale again removes 0.16 per real
			// second, and the 1.2 limit lasts about 7.5 real seconds.
			paningOutLimit-=Time.deltaTime*Time.timeScale;
			
			// The rest of this frame still runs after the shot ends, so the camera is posed once
			// more.
			if(paningOutLimit<0){
				playing=false;
				this.active=false;
				Time.timeScale=1f;
				Time.fixedDeltaTime=0.02f;
				new MessageGameSceneEnd();
			}
			
			transform.position=firstCam1.position;
			
			if(target.position.z<first2.position.z){
				// A target halfway from first1 to first2 gives 0.5, a rotation halfway between the
				// first two poses and a field of view of 30.
				tmpTime=Mathf.Clamp01((target.position.z-first1.position.z)/(first2.position.z-first1.position.z));
				transform.rotation=Quaternion.Lerp(firstCam1.rotation,firstCam2.rotation,tmpTime);
				camera.fieldOfView=Mathf.Lerp(35,25,tmpTime);
			}
			else{
				tmpTime=Mathf.Clamp01((target.position.z-first2.position.z)/(first3.position.z-first2.position.z));
				transform.rotation=Quaternion.Lerp(firstCam2.rotation,firstCam3.rotation,tmpTime);
				if(target.position.z>first4.position.z){
					Time.timeScale=1f;
					Time.fixedDeltaTime=0.02f;
					playing=false;
					this.active=false;
					new MessageGameSceneEnd();
				}
			}
		}
	}

	public virtual void Awake () {
		playing=false;
	}
	
	public virtual void Start () {
		paningOutLimit=1.2f;
		// Each of these tags must exist in the scene, or reading transform from the missing object
		// throws.
		first1=GameObject.FindWithTag("first1").transform;
		first2=GameObject.FindWithTag("first2").transform;
		first3=GameObject.FindWithTag("first3").transform;
		first4=GameObject.FindWithTag("first4").transform;
		firstCam1=GameObject.FindWithTag("Came1").transform;
		firstCam2=GameObject.FindWithTag("Came2").transform;
		firstCam3=GameObject.FindWithTag("Came3").transform;
	}
	
	
	public virtual void StartPlaying(){
		Debug.Log("showend in cam");
		// The target is looked up by the name playerCar each time playing starts.
		target=GameObject.Find("playerCar").transform;
		playing=true;
	}
}
