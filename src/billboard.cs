/*
 * Turns this object to face the same way as the main camera every LateUpdate. It then rescales the
 * object from how closely its current facing, seen in parent space, matches the facing captured in
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class billboard : MonoBehaviour {
	public float viewRangeA;
	public float viewRangeB;
	public float billboardSize;
	
	private Transform myTrans;
	private Transform parentTrans;
  	private Transform target;
 	private Vector3 oriDir;
	private Vector3 oriScale;
	
	public billboard(){
	}
  
	// Use this for initialization
	public virtual void Start () {
		myTrans=this.transform;
		parentTrans=this.transform.parent;
    	target=Camera.main.transform;
		oriDir=this.transform.parent.InverseTransformDirection(this.transform.forward);
		oriScale=this.transform.localScale;
	}
  
	// Update is called once per frame
	public virtual void LateUpdate () {
		myTrans.LookAt(myTrans.position + (target.rotation*Vector3.forward),target.rotation*Vector3.up);
		
		Vector3 dirTmp=parentTrans.InverseTransformDirection(myTrans.forward);
		// Both vectors are unit length, so the dot is the cosine of the turn away from the
		// starting facing.
		float viewingAngle=Vector3.Dot(oriDir, dirTmp);
		
		float scale1=viewingAngle;
		scale1=( scale1 <= 0 )?0:scale1;
		// The 100th power leaves a narrow boost only within a few degrees of head-on.
		scale1=Mathf.Pow(scale1,100);
	
		float a_tmp=viewingAngle;
		// (1 - |cos 6θ|)^4 is zero at every 30° of turn and 1 at 15°, 45° and so on, giving a
		// small periodic dip.
		a_tmp=Mathf.Acos(Mathf.Clamp(a_tmp,-1,1));
		a_tmp=Mathf.Cos(a_tmp*6);
		a_tmp=Mathf.Abs(a_tmp);
		a_tmp=1-a_tmp;
		a_tmp=Mathf.Pow(a_tmp,4);
		

		
		// Maps viewRangeB to 0 and viewRangeA to 1, then clamps; with B 0.5 and A 1, a dot of 0.75
		// gives 0.5.
		viewingAngle-=viewRangeB;
		viewingAngle/=(viewRangeA-viewRangeB);
		viewingAngle=(viewingAngle<=1)?viewingAngle:1;
		viewingAngle=(viewingAngle>=0)?viewingAngle:0;
	
		myTrans.localScale=oriScale*(viewingAngle+scale1/3.75f-a_tmp/8f)*billboardSize;
	}
}
