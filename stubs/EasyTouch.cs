// Stand-in for the EasyTouch plug-in: raises its static touch events from Input's touches, which
// the command reader sets (tap, touch, untouch). A touch that ends within 0.3 s and 20 pixels of
// where it began is also a simple tap.
using System.Collections.Generic;
using UnityEngine;

public class Gesture
{
	public Vector2 position;
	public float actionTime;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchHandler(Gesture gesture);

	public static EasyTouch instance;
	public static event TouchHandler On_SimpleTap;
	public static event TouchHandler On_TouchStart;
	public static event TouchHandler On_TouchDown;
	public static event TouchHandler On_TouchUp;

	public List<Camera> nGUICameras = new List<Camera>();
	private Vector2 start;
	private float startTime;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		if (Input.touchCount == 0) return;
		Touch t = Input.GetTouch(0);
		Gesture g = new Gesture();
		g.position = t.position;
		if (t.phase == TouchPhase.Began)
		{
			start = t.position;
			startTime = Time.realtimeSinceStartup;
		}
		g.actionTime = Time.realtimeSinceStartup - startTime;
		if (t.phase == TouchPhase.Began)
		{
			if (On_TouchStart != null) On_TouchStart(g);
		}
		else if (t.phase == TouchPhase.Ended)
		{
			if (On_TouchUp != null) On_TouchUp(g);
			Vector2 d = t.position - start;
			if (g.actionTime <= 0.3f && d.x * d.x + d.y * d.y <= 400 && On_SimpleTap != null) On_SimpleTap(g);
		}
		else if (On_TouchDown != null) On_TouchDown(g);
	}
}
