/*
 * Spins a wheel to match how far it has moved in z. Outside the scene named GameScene the
 * component removes itself. Otherwise it wraps the wheel in a new pivot at its renderer's bounds
 * center, so rotating the pivot turns the wheel about its own middle.
 */
using UnityEngine;

[System.Serializable]
public class WheelAnimation : MonoBehaviour
{
    public string state;
    public float iniZ;
    public Quaternion iniRotation;
    public float r;
    public float dz;
    public float k;
    public GameObject pw;
    public Transform pt;
    // Use this for initialization
    public virtual void Start()
    {
        dz = 0;
        k = 0;
        pt = transform;
        while (pt.parent)
            pt = pt.parent;
        if (Application.loadedLevelName != "GameScene") {
            DestroyImmediate(this);
            return;
        }
        pw = new GameObject("proceWheel");
        pw.transform.parent = gameObject.transform.parent;
        pw.transform.position = gameObject.renderer.bounds.center;
        gameObject.transform.parent = pw.transform;
        iniZ = pw.transform.position.z;
        r = 1.5f;
    }
    
    // Update is called once per frame
    public virtual void Update()
    {
        dz = pw.transform.position.z - iniZ;
        // One turn is the circumference, about 9.42 units for r 1.5, so dz 9.42 gives k 1 and
        // 360°; rotation restarts from iniRotation each frame, so the angle is absolute.
        k = dz / (2 * Mathf.PI * r);
        pw.transform.rotation = iniRotation;
        pw.transform.Rotate(k * 360, 0, 0);
    }
}
