// Stand-in for the NGUI plug-in: widgets that keep their state (text, spriteName, fillAmount,
// sliderValue, isChecked, alpha), UIEventListener, which the command reader's click, press
// and drag reach through the NGUI messages OnClick, OnPress and OnDrag, a grid that lays active
// children out in a row, a centring list, and position and alpha tweens. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public float alpha = 1;
	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	[NonSerialized] public Texture mainTexture;

	/// <summary>
	/// These two do nothing in this stub, unlike NGUI, which marks the widget for rebuilding and
	/// resizes it to its texture.
	/// </summary>
	public void MarkAsChanged() { }

	public void MakePixelPerfect() { }
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget { }

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1;
	public float value { get { return sliderValue; } set { sliderValue = value; } }
}

public class UIToggle : MonoBehaviour
{
	public bool isChecked;
}

public class UIPanel : MonoBehaviour
{
	public int depth;
	public float alpha = 1;
	public Vector2 clipOffset;
}

public class UIButton : MonoBehaviour { }

public class UICamera : MonoBehaviour { }

public class UIAnchor : MonoBehaviour
{
	public GameObject container { get; set; }
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200;

	/// <summary>Lays the active children out in a row, cellWidth apart.</summary>
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in transform)
			if (t.gameObject.activeSelf) t.localPosition = new Vector3(cellWidth * i++, 0, 0);
	}
}

/// <summary>Centres a scrolled list on one of its children and tells onFinished.</summary>
public class UICenterOnChild : MonoBehaviour
{
	public GameObject centeredObject { get; private set; }
	public Action onFinished;

	public void CenterOn(Transform target)
	{
		// Nothing scrolls in this stub and onFinished runs at once, whereas NGUI springs the panel
		// to centre the target and calls onFinished when that motion ends.
		centeredObject = target.gameObject;
		if (onFinished != null) onFinished();
	}
}

/// <summary>Centres the list it belongs to on the clicked item, as NGUI's UICenterOnClick does.</summary>
public class UICenterOnClick : MonoBehaviour
{
	void OnClick()
	{
		for (Transform t = transform.parent; t != null; t = t.parent)
		{
			UICenterOnChild center = (UICenterOnChild)t.gameObject.GetComponent(typeof(UICenterOnChild));
			if (center != null) { center.CenterOn(transform); return; }
		}
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	public static UIEventListener Get(GameObject go)
	{
		foreach (UIEventListener l in go.GetComponents<UIEventListener>()) return l;
		return go.AddComponent<UIEventListener>();
	}

	internal bool Handles(string message)
	{
		return message == "OnClick" ? onClick != null : (message == "OnPress" ? onPress != null : message == "OnDrag" && onDrag != null);
	}

	void OnClick() { if (onClick != null) onClick(gameObject); }

	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
}

public class UITweener : MonoBehaviour
{
	public float duration = 1;
	protected float elapsed;

	protected void Restart(float d)
	{
		duration = d;
		elapsed = 0;
		enabled = true;
	}

	protected virtual void Sample(float factor) { }

	void Update()
	{
		elapsed += Time.deltaTime;
		float f = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
		Sample(f);
		if (f >= 1) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tp = go.GetComponents<TweenPosition>().Length > 0 ? go.GetComponents<TweenPosition>()[0] : go.AddComponent<TweenPosition>();
		tp.from = go.transform.localPosition;
		tp.to = pos;
		tp.Restart(duration);
		return tp;
	}

	protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha ta = go.GetComponents<TweenAlpha>().Length > 0 ? go.GetComponents<TweenAlpha>()[0] : go.AddComponent<TweenAlpha>();
		ta.from = ta.value;
		ta.to = alpha;
		ta.Restart(duration);
		return ta;
	}

	private float value
	{
		get
		{
			foreach (UIPanel p in gameObject.GetComponents<UIPanel>()) return p.alpha;
			foreach (UIWidget w in gameObject.GetComponents<UIWidget>()) return w.alpha;
			return 1;
		}
	}

	protected override void Sample(float f)
	{
		float a = Mathf.Lerp(from, to, f);
		foreach (UIPanel p in gameObject.GetComponents<UIPanel>()) p.alpha = a;
		foreach (UIWidget w in gameObject.GetComponents<UIWidget>()) w.alpha = a;
	}
}

public static class NGUITools
{
	public static void DestroyImmediate(UnityEngine.Object obj) { UnityEngine.Object.DestroyImmediate(obj); }
}
