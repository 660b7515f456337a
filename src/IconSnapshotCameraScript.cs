/*
 * Renders its camera once into a 1280 by 800 texture and can save that image as a PNG in
 * Application.persistentDataPath. Awake takes the camera on the same object and gives it a grey
 * background with zero alpha.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using System.IO;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class IconSnapshotCameraScript : MonoBehaviour
{
	public GameObject snapTarget;

	public Camera cam;

	public GameObject shadow;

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

	public virtual bool TakeSnapshot(string filename, bool save)
	{
		Texture2D snapshot = null;
		RenderTexture texture = null;
		Vector2 size = new Vector2(1280, 800);
		texture = new RenderTexture((int)(size.x), (int)(size.y), 32, RenderTextureFormat.ARGB32);
		cam.targetTexture = texture;
		// ReadPixels below copies from RenderTexture.active, so the texture is made active before
		// rendering.
		RenderTexture.active = texture;
		cam.Render();
		if (save)
		{
			snapshot = new Texture2D((int)(size.x), (int)(size.y), TextureFormat.ARGB32, false);
			snapshot.ReadPixels(new Rect(0, 0, texture.width, texture.height), 0, 0, false);
			byte[] img = snapshot.EncodeToPNG();
			Debug.Log(Application.persistentDataPath);
			// For example, filename "car3" is written to persistentDataPath/car3.png. An existing
			// file with that name is overwritten.
			string path = Application.persistentDataPath + "/" + filename + ".png";
			System.IO.File.WriteAllBytes(path, img);
			UnityEngine.Object.Destroy(snapshot);
		}
		cam.targetTexture = null;
		RenderTexture.active = null;
		// The texture is released whether or not it was saved. The object is then detached from
		// its parent, and the method returns true.
		texture.Release();
		texture = null;
		transform.parent = null;
		return true;
	}

	public virtual void Main()
	{
	}
}
