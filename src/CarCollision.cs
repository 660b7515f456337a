/*
 * Keeps a car pinned flat on the street after physics contacts. While touching and on separation
 * it zeroes the rigidbody's linear and angular velocity, puts the car back at a fixed height
 * keeping its x and z, stands it upright and clears the vehicle's steering angle. Start must run
 * first, since it caches the transform, rigidbody and vehicle that these handlers use.
 */
using UnityEngine;

[System.Serializable]
public class CarCollision : MonoBehaviour
{
    public Transform mTransform;
    public Rigidbody ri;
    public DaySceneVechile vechile;
    public float DAY_SCENE_CAR_ABOVE_STREET_DISTANCE;
    
    public CarCollision()
    {
        // 0.1 matches the y of the starting slots DaySceneScript places cars on, so a reset car
        // stays level with the grid.
        DAY_SCENE_CAR_ABOVE_STREET_DISTANCE = 0.1f;
    }
    
    public virtual void Start()
    {
        Debug.Log("onStart!!!");
        mTransform = transform;
        ri = GetComponent<Rigidbody>();
        vechile = GetComponent<DaySceneVechile>();
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
        Debug.Log("OnCollisionEnter!!!");
    }
    
    public virtual void OnCollisionStay(Collision collisionInfo)
    {
        Debug.Log("OnCollisionStay!!!");
        ri.velocity = new Vector3(0, 0, 0);
        ri.angularVelocity = new Vector3(0, 0, 0);
        mTransform.position = new Vector3(transform.position.x, DAY_SCENE_CAR_ABOVE_STREET_DISTANCE, transform.position.z);
        mTransform.eulerAngles = new Vector3(-90, 0, 0);
        vechile.angle = 0;
    }
    
    public virtual void OnCollisionExit(Collision collisionInfo)
    {
        Debug.Log("OnCollisionExit!!!");
        ri.velocity = new Vector3(0, 0, 0);
        ri.angularVelocity = new Vector3(0, 0, 0);
        mTransform.position = new Vector3(transform.position.x, DAY_SCENE_CAR_ABOVE_STREET_DISTANCE, transform.position.z);
        mTransform.eulerAngles = new Vector3(-90, 0, 0);
        vechile.angle = 0;
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter!!!");
    }
}
