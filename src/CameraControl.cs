/*
 * Moves this object's transform from a1 to a2 once at scene start, blending position and rotation
 * linearly every frame for one second. Awake caches the transform that PlaySequence writes to, so
 * the coroutine relies on Awake having run first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraControl : MonoBehaviour {

	private Transform mTransform;
	
	public Transform a1;
	public Transform a2;
	
	public CameraControl(){
		
	}
	
	public virtual void Awake () {
		mTransform=this.transform;
	}
	
	public virtual void Init(){
		
	}
	
	public virtual void Start () {
		StartCoroutine(PlaySequence(a1,a2,1.0f,false));
	}
	
	public virtual IEnumerator PlaySequence(Transform a1,Transform a2,float duration, bool reverse){
		float tp=0;
		float nTime=0;
		Transform ta=null;
		if(reverse==true){
			ta=a1;
			a1=a2;
			a2=ta;
		}
		
		// The pose is written before the clock advances, so the last blend factor applied is the
		// final value below 1; the 2.5 second cap ends the loop even if duration is longer.
		while(!( nTime>=1 || ( tp >= 2.5f ) )){
			mTransform.rotation=Quaternion.Lerp(a1.rotation,a2.rotation,Mathf.Pow(nTime,1.0f));
			mTransform.position=Vector3.Lerp(a1.position,a2.position,Mathf.Pow(nTime,1.0f));
			
			tp+=Time.deltaTime;
			nTime=tp/duration;
			yield return null;
		}
	}
}
