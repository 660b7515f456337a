/*
 * Keeps one persistent camera that renders a car preview into an offscreen texture. Awake keeps
 * the first instance across scene loads and destroys later copies. SetPosition attaches the camera
 * to the object tagged SnapTarget at a fixed local pose. TakeSnapshot then renders one 400 by 207
 * frame into a fresh RenderTexture and detaches the camera, so SetPosition must run again to
 * restore the pose before the next shot.
 */
using UnityEngine;

using System;

using System.IO;

[Serializable]
public class SnapshotCameraScript : MonoBehaviour
{
    public GameObject snapTarget;
    public Camera cam;
    public GameObject shadow;
    [System.NonSerialized]
    private static SnapshotCameraScript instance;
    public RenderTexture carTexture;
    public SnapshotCameraScript()
    {
    }
    public virtual void Awake()
    {
        // A later copy destroys its own GameObject and returns before it touches the camera.
        if (null != instance && this != instance)
        {
            UnityEngine.Object.Destroy(gameObject);
            return;
        }
        if (null == instance)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        if (gameObject.camera)
        {
            cam = gameObject.camera;
            cam.backgroundColor = new Color(0.7764706f, 0.7764706f, 0.7764706f, 0);
        }
    }
    public virtual void Start()
    {
    }
    public virtual void SetPosition()
    {
        // Without a tagged target, the camera keeps its current parent and pose.
        snapTarget = GameObject.FindWithTag("SnapTarget");
        cam = gameObject.camera;
        if (!snapTarget)
        {
            return;
        }
        // Parenting makes the pose below relative to the target, so every shot frames it the same
        // way wherever it stands.
        transform.parent = snapTarget.transform;
        Vector3 positionX = transform.localPosition;
        positionX.x = -9.799895f;
        transform.localPosition = positionX;
        Vector3 positionY = transform.localPosition;
        positionY.y = 4.415478f;
        transform.localPosition = positionY;
        Vector3 positionZ = transform.localPosition;
        positionZ.z = 13.23516f;
        transform.localPosition = positionZ;
        float tilt = 12.08615f;
        Vector3 anglesX = transform.localEulerAngles;
        anglesX.x = tilt;
        transform.localEulerAngles = anglesX;
        float pan = 143.4071f;
        Vector3 anglesY = transform.localEulerAngles;
        anglesY.y = pan;
        transform.localEulerAngles = anglesY;
        float roll = 0.6835375f;
        Vector3 anglesZ = transform.localEulerAngles;
        anglesZ.z = roll;
        transform.localEulerAngles = anglesZ;
    }
    public virtual bool CheckExists(string filename)
    {
        string path = UnityEngine.Application.persistentDataPath + "/" + filename + ".png";
        return System.IO.File.Exists(path);
    }
    public virtual bool CheckExistsAndTakeSnapshot(string filename)
    {
        // Renders only when the file already exists; the result reports whether the file exists,
        // not the render outcome.
        if (CheckExists(filename))
        {
            TakeSnapshot(filename);
            return true;
        }
        else
        {
            return false;
        }
    }
    public virtual void ChangeLayersRecursively(GameObject go, int layer)
    {
        // Depth first: the object itself, then each child's whole subtree.
        go.layer = layer;
        System.Collections.IEnumerator iterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(go.transform);
        while (iterator.MoveNext())
        {
            Transform child = (Transform)iterator.Current;
            ChangeLayersRecursively(child.gameObject, layer);
            UnityScript.Lang.UnityRuntimeServices.Update(iterator, child);
        }
    }
    public static void ChangeLayerRecursively(Transform t, int layer)
    {
        t.gameObject.layer = layer;
        System.Collections.IEnumerator iterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(t);
        while (iterator.MoveNext())
        {
            Transform child = (Transform)iterator.Current;
            ChangeLayerRecursively(child, layer);
        }
    }
    public virtual bool TakeSnapshot(string filename)
    {
        return TakeSnapshot(filename, true);
    }
    public virtual bool TakeSnapshot(string filename, bool save)
    {
        Vector2 resolution = new Vector2(400, 207);
        // The previous texture is released before the field is replaced, so its GPU memory is not
        // kept.
        if (carTexture) carTexture.Release();
        carTexture = new RenderTexture((int)resolution.x, (int)resolution.y, 24, RenderTextureFormat.ARGB32);
        carTexture.filterMode = FilterMode.Trilinear;
        // The new texture remains the camera's target and the active RenderTexture after this
        // call, and carTexture holds the rendered frame.
        cam.targetTexture = carTexture;
        RenderTexture.active = carTexture;
        cam.Render();
        // Detaching leaves the camera at its world pose, but it no longer follows the target.
        transform.parent = null;
        return true;
    }
    public virtual void tt()
    {
    }
    public virtual void Main()
    {
    }
}
