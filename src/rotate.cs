using UnityEngine;
using System;
                                        
[Serializable]
public class rotate : MonoBehaviour {
	public UISprite zhen;
	public UILabel time;
	public UISprite redGreenLight;
	public RealCar car;
	
	private float displayMaxRPM = 0;
	
	public UISprite whiteBg;
	
	
	public UISlider greenLabel;
	public UISlider redLabel;
	public UISlider blueLabel;
	
	
	float greenrpmRotate = 0;
	float bluerpmRotate = 0;
	
	int minBlue = 0;
	int maxBlue = 5000;
	
	int minGreen = 0;
	int maxGreen = 0;
	
	int minRed = 0;
	int maxRed = 0;
	
	int oldGear = 0;
	int rpmNow = 0;
	
	
	bool needUpdate = true;
	GameObject dialog;
	
	bool hasDengStart = false;
	bool isStart = false;
	float deltaTime = 0;
	int dengIndex = 0;
	
	float hintStartTime = 0;
	
	bool isShowHint = false;
	bool isFirstTime = false;
	
	int nowmph = 0;
	
	int gearn = 1;
	
	[NonSerialized]
	public static UnityScript.Lang.Array AngleStops =  new UnityScript.Lang.Array();
	[NonSerialized]
 	public static UnityScript.Lang.Array FillValues =  new UnityScript.Lang.Array();
	
	float meProgressValue = 0f;
	
	float oppProgressValue = 0f;
	
	public float updateInterval = 2.0f;
 
	private float accum;
	private int frames;
	private float timeleft;
	private bool calFps = false;
	
	
	int fpsSum;
	int fpsIntervals;
	
	/// <summary>
	/// Runs once per Init, because updateCount is incremented at the end, and redraws all three
	/// zones with blue shown. Green and blue bounds are clamped to maxRpm first; red is not.
	/// </summary>
	public void Update () {
		// updateCount is reset to 0 in Init and incremented below, so the zones are redrawn
		// only on the first Update.
		if(updateCount > 0){
			return;
		}
		blueLabel.active = true;
		rotaRed2(minRed, maxRed);
		if (maxGreen > maxRpm) maxGreen = (int)maxRpm;
		if (minGreen > maxRpm) minGreen = (int)maxRpm;
		rotaGreen(minGreen, maxGreen);
		
		if (maxBlue > maxRpm) maxBlue = (int)maxRpm;
		if (minBlue > maxRpm) minBlue = (int)maxRpm;
		rotaBlue(minBlue, maxBlue);
		
		updateCount ++;
	}
	
	/// <summary>
	/// Rebuilds the static table that maps an arc angle in degrees (0–180) to a slider fill value.
	/// Clearing first keeps repeated Awake calls from appending duplicate stops to the shared
	/// arrays.
	/// </summary>
	public void Awake () {
		AngleStops.Clear ();
		FillValues.Clear ();
		
		Push (0, 0.30f);
		Push (9, 0.347f);
		Push (18, 0.388f);
		Push (27, 0.429f);
		Push (36, 0.47f);
		
		Push (45, 0.511f);
		Push (54, 0.552f);
		Push (63, 0.592f);
		Push (72, 0.634f);
		
		Push (81, 0.662f);
		Push (90, 0.703f);
		Push (99, 0.744f);
		Push (108, 0.78f);
		
		Push (117, 0.821f);
		Push (126, 0.854f);
		Push (135, 0.887f);
		Push (144, 0.92f);
		Push (180, 1f);
	}
	
	/// <summary>
	/// Angles must be pushed in ascending order, because getFillRate scans the stops in sequence.
	/// </summary>
	public void Push (float angle, float v) {
		AngleStops.Push (angle);
		FillValues.Push (v);
	}
	
	/// <summary>
	/// Clamps the angle, finds the first stop above it and interpolates linearly between the two
	/// neighbouring stops. Example: 22.5 lies between 18→0.388 and 27→0.429, giving 0.388 +
	/// 0.041·4.5/9 ≈ 0.4085. An empty table returns 0.
	/// </summary>
	public float getFillRate (float f) {
		if (f < 0) f = 0;
		if (f > 180) f = 179;
		var len = AngleStops.Count;
		for (int i = 0; i < len - 1; i ++) {
			float a1 = (float)AngleStops [i];
			float a2 = (float)AngleStops [i + 1];
			
			float v1 = (float)FillValues [i];
			float v2 = (float)FillValues [i + 1];
			if (f >= a2)
				continue;
			else return v1 + (v2 - v1) * (f - a1)/(a2 - a1);
		}
		return 0;
	}
	
	
	public void Start () {
		Init();
		
		timeleft = updateInterval;  
		
	}
	
	public void  Init (){
		greenrpmRotate = 0;
		bluerpmRotate = 0;
		
		oldGear = 0;
		
		// maxRpm is fixed at 7000 here, so the chain always yields displayMaxRPM 8000.
		maxRpm = 7000;
		if (maxRpm <= 6000) { displayMaxRPM = 7000; } else
		if (maxRpm <= 7000) { displayMaxRPM = 8000; } else
		if (maxRpm <= 8000) { displayMaxRPM = 9000; } else
		if (maxRpm <= 9000) { displayMaxRPM = 10000; } else
		{
			displayMaxRPM = 10000;
		}
		
		minRed = 6000;
		maxRed = 7000;
		
		minGreen = 5000;
		maxGreen = 6000;
		
		minBule = 0;
		maxBlue = 5000;
		
		
		rotaRed2(minRed, maxRed);
		rotaGreen(minGreen, maxGreen);
		rotaBlue(minBlue, maxBlue);
		// Blue stays hidden until the first Update redraws it and sets it active.
		blueLabel.active = false;
		
		updateCount = 0;
	}
	
	float maxRpm = 0;
	float minBule = 0;
	
	int updateCount = 0;
	
	
	
	/// <summary>
	/// The fill covers the zone's span as a share of a 180° arc. The rotation puts the zone's end
	/// at mar. Example for 0–5000 of 8000: the span is 112.5°, giving a fill ≈ 0.8005, and the
	/// rotation is (1 − 5000/8000)·180 = 67.5°.
	/// </summary>
	public void  rotaBlue ( float mir ,   float mar   ) {
		float proportion = (mar - mir) / displayMaxRPM;
		float r = proportion * 180;
		
		blueLabel.sliderValue = getFillRate(r);
		
		float f=(1 - mar / displayMaxRPM)*180;
		
		Debug.Log("..............blue " + f);
		
		float ae = f;
		// Rotate is relative, so the previously applied angle is subtracted. This makes the net
		// rotation equal ae instead of accumulating across calls.
		blueLabel.transform.Rotate(new Vector3(0, 0, ( - bluerpmRotate + ae)));
		bluerpmRotate=ae;
	}
	
	/// <summary>
	/// Same scheme as rotaBlue. For 5000–6000 of 8000, the span is 22.5°, giving a fill ≈ 0.4085,
	/// and the rotation is 45°.
	/// </summary>
	public void  rotaGreen ( float mir ,   float mar   ) {
		float proportion = (mar - mir) / displayMaxRPM;
		float r = proportion * 180;
		
		greenLabel.sliderValue = getFillRate(r);
		
		float f=(1 - mar / displayMaxRPM)*180;
		
		Debug.Log("...........green " + f);
		
		float ae = f;
		greenLabel.transform.Rotate(new Vector3(0, 0, ( - greenrpmRotate + ae)));
		greenrpmRotate=ae;
	}
	
	/// <summary>
	/// Only sets the fill and never rotates the red slider. For 6000–7000 of 8000, that gives ≈
	/// 0.4085.
	/// </summary>
	public void  rotaRed2 ( float mir ,   float mar   ){
		float f = (mar - mir) / displayMaxRPM * 180;
		print ("rotaRed2.............................." + f);
		redLabel.sliderValue = getFillRate(f);
	}
	
	public void  rotaRed ( float mir ,   float mar   ) {
		float proportion = 1-(mar - mir) / displayMaxRPM;
		
		float angle = proportion/90 / Mathf.Deg2Rad;
		
		angle = 1f - angle;
		
		redLabel.sliderValue = angle;
	}
	
	public void Main (){}

}
