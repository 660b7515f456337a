/*
 * Renders 130 by 130 snapshots of cars into four render texture slots chosen by index. Awake takes
 * the camera on the same object and gives it a grey background with zero alpha. TakeSnapshot moves
 * the camera to a fixed offset from the car, renders once into the slot's texture, then clears the
 * render targets. The new texture stays in its public field for other code to read.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class GameSnapShotCamera : MonoBehaviour
{
	public GameObject snapTarget;

	public Camera cam;

	public RenderTexture car1snapshot;

	public RenderTexture car2snapshot;

	public RenderTexture car3snapshot;

	public RenderTexture car4snapshot;

	public virtual void Awake()
	{
		if (gameObject.camera)
		{
			cam = gameObject.camera;
			cam.backgroundColor = new Color(0.7764706f, 0.7764706f, 0.7764706f, 0);
		}
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// For indexes 0 to 3, any texture already in that slot is released and replaced. For any other
	/// index, texture stays null and the camera renders with no target texture. The return value is
	/// always false.
	/// </summary>
	public virtual bool TakeSnapshot(GameObject car, int index)
	{
		RenderTexture texture = null;
		Vector2 size = new Vector2(130, 130);
		if (index == 0)
		{
			if (car1snapshot) car1snapshot.Release();
			car1snapshot = new RenderTexture((int)(size.x), (int)(size.y), 24, RenderTextureFormat.ARGB32);
			texture = car1snapshot;
		}
		else
		{
			if (index == 1)
			{
				if (car2snapshot) car2snapshot.Release();
				car2snapshot = new RenderTexture((int)(size.x), (int)(size.y), 24, RenderTextureFormat.ARGB32);
				texture = car2snapshot;
			}
			else
			{
				if (index == 2)
				{
					if (car3snapshot) car3snapshot.Release();
					car3snapshot = new RenderTexture((int)(size.x), (int)(size.y), 24, RenderTextureFormat.ARGB32);
					texture = car3snapshot;
				}
				else
				{
					if (index == 3)
					{
						if (car4snapshot) car4snapshot.Release();
						car4snapshot = new RenderTexture((int)(size.x), (int)(size.y), 24, RenderTextureFormat.ARGB32);
						texture = car4snapshot;
					}
				}
			}
		}
		Vector3 pos = car.transform.position;
		// Only the position changes, to the car's position plus (-2.93, 4.73, 11.32). The camera's
		// rotation is left as it is.
		transform.position = new Vector3(pos.x - 2.930655f, pos.y + 4.728236f, pos.z + 11.32253f);
		cam.targetTexture = texture;
		RenderTexture.active = texture;
		cam.Render();
		// Clearing both targets keeps later rendering from going into this slot's texture.
		cam.targetTexture = null;
		RenderTexture.active = null;
		texture = null;
		return false;
	}

	public virtual void Main()
	{
	}
}
