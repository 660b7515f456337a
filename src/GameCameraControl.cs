/*
 * Drives a race camera through a state machine held in state. Awake snaps the camera to a pose
 * loaded from resources, saves it, and starts PlaySequences, which blends between pairs of anchor
 * transforms while the state stays Showing. The underscore handlers switch state: _ShowEnd
 * restores the saved pose and idles, _RaceStart begins following, and _ReachEndLine or
 * _CameraPanout start the pan-out. While following, Update eases from the saved pose toward
 * offsets chosen by the z gap between target and target2, and gear shifts trigger a short
 * field-of-view pulse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable] public class GameCameraControl : MonoBehaviour
{
	public Transform target;	
	public Transform target2;
	public float dz;
	private float pos;
	private Vector3 relative_pos;
	public bool flag;
	public stateType state;
	public Quaternion initialRotation;
	public float initialTargetDiff;
	public Vector3 initialCameraPosition;
	public bool zooming;

	public float followingUpTime;
	public float time;

	public float paningOutTime;
	public float paningOutCount;
	public float paningOutLimit;
	public Transform[] seqA;	
	public Transform[] seqB;
	public float[] seqT;
	public Vector3 f1,f2,f3,f4;

	public Transform first1,first2,first3,first4;
	public Transform firstCam1,firstCam2,firstCam3;

	public Quaternion tRotation;
	public Vector3 tPosition;

	public float dtarget;
	public float nA;
	public Transform tanchor,ta1,ta12,ta2;
	public float fopa1,fopa2,fopa3,fopa4;
	public float tdtarget;
	/// <summary>
	/// seqA, seqB and seqT are indexed together, so all three need at least the length of seqA. The
	/// index list is sorted with a coin-flip comparer to get a random order, which is then replayed
	/// in a loop, each pair going forward or reversed at random, until the state leaves Showing.
	/// </summary>
	public virtual IEnumerator PlaySequences ()
	{
		int count = seqA.Length;
		UnityScript.Lang.Array seqArr = new UnityScript.Lang.Array();
		for(int l = 0; l < count; l++) seqArr.Push( l );
		seqArr.sort((x, y) => Random.Range(0f,1f) <= 0.5f?-1:1);
		for (int i = 0; state==stateType.Showing; i++) 
		{
			if(i >= count)i = 0;
			int ri = Random.Range (0, count);
			if(Random.Range(0f,1f) <= 0.5f)yield return StartCoroutine(PlaySequence(seqA[(int)seqArr[i]], seqB[(int)seqArr[i]], seqT[(int)seqArr[i]],false));
			else yield return StartCoroutine(PlaySequence(seqA[(int)seqArr[i]], seqB[(int)seqArr[i]], seqT[(int)seqArr[i]],true));
		}
		yield return 0;
	}
	/// <summary>
	/// Stores the pose that Following blends away from and that LoadCamPos returns to.
	/// </summary>
	public virtual void SaveCamPos()
	{
		tRotation = transform.rotation;
		tPosition = transform.position;
	}
	public virtual void LoadCamPos()
	{
		transform.rotation = tRotation;
		transform.position = tPosition;
	}
	public virtual IEnumerator PlaySequence( Transform a1, Transform a2, float duration)
	{ yield return StartCoroutine(PlaySequence( a1,  a2,  duration, false));
	}

	/// <summary>
	/// Reversing only swaps the endpoints. The loop stops at normalized time 1, after 2.5 seconds
	/// whatever the duration, or once the state leaves Showing. With a duration of 4, it stops at
	/// nTime 0.625, so a2 is never reached.
	/// </summary>
	public virtual IEnumerator PlaySequence(Transform a1, Transform a2, float duration, bool reverse)
	{
		float tp = 0;
		float nTime = 0;
		Transform ta = null;
		if(reverse)
		{
			ta = a1;
			a1 = a2;
			a2 = ta;
		}
		while(!(nTime >= 1 || tp >= 2.5f || state!=stateType.Showing))
		{
			transform.rotation = Quaternion.Lerp (a1.rotation, a2.rotation,Mathf.Pow(nTime,1));
			transform.position = Vector3.Lerp (a1.position, a2.position, Mathf.Pow(nTime,1));	
			tp += Time.deltaTime;
			nTime = tp/duration;
			yield return 0;
		}
	}
	public virtual void Awake ()
	{
		state = stateType.Showing;
		initialCameraPosition = transform.position;
	
		
		GameObject go = Resources.Load("campos/CameraPos5") as GameObject;
		transform.localPosition = go.transform.localPosition;
		transform.localRotation = go.transform.localRotation;
		initialRotation = transform.rotation;
		// Saves the preset pose here, before any sequence moves the camera.
		SaveCamPos();
		StartCoroutine(PlaySequences());
		fopa1 = 50;
		fopa2 = 0.93f;
		fopa3 = 0.55f;
		fopa4 = 0;
		time = 0;
		Messenger.instance.Listen("ReachEndLine",this);
		Messenger.instance.Listen("GearShifted",this);
		Messenger.instance.Listen("CameraPanout",this);
		Messenger.instance.Listen("RaceStart",this);
		Messenger.instance.Listen("ShowEnd",this);
	}
	public virtual void Start ()
	{
		if(!flag)
		{
			flag = true;
			relative_pos = initialCameraPosition - target.position;
			// This is the baseline z gap between the two targets. Update subtracts it, so a gap
			// that stays unchanged counts as zero.
			initialTargetDiff = target.transform.position.z - target2.transform.position.z;
		}
		zooming=false;
		nA = 0;
		paningOutTime = 0.4f;
		paningOutCount = 0;
		paningOutLimit = 1.2f;
		followingUpTime = 2;
		time = 0;
		f1 = GameObject.FindWithTag("PosTag1").transform.position;
		f2 = GameObject.FindWithTag("PosTag2").transform.position;
		f3 = GameObject.FindWithTag("PosTag1").transform.position;
		f4 = GameObject.FindWithTag("PosTag2").transform.position;

		first1 = GameObject.FindWithTag("first1").transform ;
		first2 = GameObject.FindWithTag("first2").transform ;
		first3 = GameObject.FindWithTag("first3").transform ;
		first4 = GameObject.FindWithTag("first4").transform ;
		firstCam1 = GameObject.FindWithTag("Came1").transform;
		firstCam2 = GameObject.FindWithTag("Came2").transform;
		firstCam3 = GameObject.FindWithTag("Came3").transform;
		
		dz = -3;
		flag = false;	
		
		// The child transforms foA1, foA12 and foA2 act as position offsets from the target and as
		// absolute rotations in Following.
		tanchor = ((GameObject)Instantiate(Resources.Load("foA"))).transform;
		foreach(Transform t in tanchor.transform)
		{
			if(t.name == "foA1")
			{
				ta1 = t;
			}
			else if(t.name == "foA2")
			{
				ta2 = t;
			}
			else if(t.name == "foA12")
			{
				ta12 = t;
			}
		}	
	}
	public virtual void _ShowEnd ()
	{
		Debug.Log("showend in cam");
		state = stateType.Idel;
		LoadCamPos();
	}
	public virtual void _RaceStart ()
	{
		state = stateType.Following;
	}
	public virtual void _CameraPanout ()
	{
		state = stateType.PaningOut;
	}
	public virtual IEnumerator ZoomEffect ()
	{
		zooming = true;
		float ZoomInLength=0.2f;
		float ZoomOutLength=0.4f;
		
		float ZoomInTime = ZoomInLength;
		float ZoomOutTime = ZoomOutLength;
		
		// The field of view dips to 95% over 0.2s with an ease-out curve (x goes from 0 to 1). It
		// returns over 0.4s as u falls from 1 to 0 through x = 2u - u². Both loops end early on
		// PaningOut, and the original value is then restored.
		float oriFOV = gameObject.camera.fieldOfView;
		float x = 0;
		float targetFOV = oriFOV * 0.95f;
		float lerp = 0;
		while (ZoomInTime > 0 && stateType.PaningOut != state) 
		{
			x = ZoomInTime/ZoomInLength;
			x = 1-Mathf.Pow(x,2);			
			lerp = Mathf.Lerp(oriFOV, targetFOV, x);
			gameObject.camera.fieldOfView = lerp;		
			ZoomInTime -= Time.deltaTime;
			yield return 0;
		}
		while (ZoomOutTime > 0 && stateType.PaningOut != state) 
		{
			x = ZoomOutTime/ZoomOutLength;
			x = 2*x-Mathf.Pow(x,2);
			lerp = Mathf.Lerp(oriFOV, targetFOV, x);
			gameObject.camera.fieldOfView = lerp;									
			ZoomOutTime -= Time.deltaTime;					
			yield return 0;
		}
		gameObject.camera.fieldOfView = oriFOV;
		zooming = false;
	}
	public virtual void _GearShifted (MessageGearShifted msg)
	{
		// The zooming guard stops a second pulse from capturing an already reduced field of view
		// as oriFOV.
		if (zooming || stateType.Following != state) return;
		this.StartCoroutine(ZoomEffect());
	}
	public virtual void _ReachEndLine (MessageReachEndLine msg)
	{
		state = stateType.PaningOut;
	}
	public virtual void FixedUpdate ()
	{
		// time only advances while Following. Update divides it by followingUpTime (2), so the
		// camera takes two seconds to leave the saved pose.
		if(stateType.Following == state)
			time += Time.deltaTime;
	}
	public virtual void Update ()
	{
		if (stateType.Idel == state) return;
		//Spectator Following
		if (stateType.Following == state) 
		{
			float ttime = Mathf.Clamp01(time/followingUpTime);
			// With fopa1 50, fopa2 0.93 and fopa3 0.55: a gap change of +25 gives 0.5^0.93 ≈
			// 0.525, plus 0.55, clamped to 1, which selects ta2 fully. A change of 0 gives 0.55,
			// which is exactly ta12. A change of -25 gives 0.025, which is near ta1.
			dtarget = target.transform.position.z - target2.transform.position.z - initialTargetDiff;
			dtarget/=fopa1;
			if(Mathf.Approximately( 0, dtarget))dtarget = 0;
			else if(dtarget > 0)
				dtarget = Mathf.Pow(dtarget, fopa2);
			else if(dtarget < 0)
				dtarget = -Mathf.Pow(-dtarget, fopa2);
			dtarget += fopa3;//0.55f
			dtarget = Mathf.Clamp01(dtarget);	
			tdtarget = dtarget;
			// The 0.55 split maps [0.55,1] onto ta12→ta2 and [0,0.55] onto ta1→ta12.
			if(dtarget > 0.55f)
			{ 
				dtarget-=0.55f; 
				dtarget/=0.45f;
				
				transform.position = Vector3.Lerp(tPosition,target.transform.position+Vector3.Lerp(ta12.position,ta2.position,dtarget),ttime);
				transform.rotation = Quaternion.Lerp(tRotation,Quaternion.Lerp(ta12.rotation,ta2.rotation,dtarget),ttime);
			}
			else if(dtarget <= 0.55f)
			{
				dtarget/=0.55f;
				transform.position = Vector3.Lerp(tPosition,target.transform.position+Vector3.Lerp(ta1.position,ta12.position,dtarget),ttime);
				transform.rotation = Quaternion.Lerp(tRotation,Quaternion.Lerp(ta1.rotation,ta12.rotation,dtarget),ttime);
			}
		}
		//Pan out camera
		else if (stateType.PaningOut == state) 
		{
			float t = 0;
			// Slow motion is reapplied every frame of the pan-out. paningOutLimit starts at 1.2
			// and shrinks by deltaTime times 0.4.
			Time.timeScale = 0.4f;
			Time.fixedDeltaTime = 0.008f;

			paningOutLimit -= Time.deltaTime * Time.timeScale;
			if(paningOutLimit < 0)
			{
				state = stateType.Finished;
				Time.timeScale = 1;
				Time.fixedDeltaTime = 0.02f;
				new MessageGameSceneEnd();
			}

			// The camera stays fixed at firstCam1 and only rotates. When target is halfway between
			// first1 and first2, t is 0.5 and the field of view is 30.
			transform.position = firstCam1.position;
			if(target.position.z < first2.position.z)
			{
				t = Mathf.Clamp01((target.position.z - first1.position.z)/(first2.position.z-first1.position.z));
				transform.rotation = Quaternion.Lerp(firstCam1.rotation ,firstCam2.rotation,t);
				camera.fieldOfView = Mathf.Lerp(35,25,t);
			}
			else
			{
				t = Mathf.Clamp01((target.position.z- first2.position.z)/ (first3.position.z - first2.position.z));
				transform.rotation = Quaternion.Lerp(firstCam2.rotation ,firstCam3.rotation,t);
				// Passing first4 ends the pan-out the same way the timer does, by restoring normal
				// time settings and moving to Finished.
				if(target.position.z > first4.position.z)
				{
				
					Time.timeScale = 1;
					Time.fixedDeltaTime = 0.02f;
					state = stateType.Finished;
					new MessageGameSceneEnd();
				}
			}
		}
		//Finished
		else if (stateType.Finished == state) 
		{
			
		}
	}
	public virtual void Main ()
	{
	}
}
